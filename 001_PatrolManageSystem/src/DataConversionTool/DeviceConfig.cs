using System;

namespace TOOL
{
    /// <summary>
    /// 巡更机参数，由 SPort.getDeviceConfig 逐项读取后交给界面。
    /// </summary>
    class DeviceConfig
    {
        //设备编号
        public byte DeviceNum { get; set; }
        //出厂日期 yyyy-MM-dd
        public string FactoryDate { get; set; }
        //版本 "Ver: 01.02"
        public string Ver { get; set; }
        //关机时间
        public byte PhTime { get; set; }
        //背光时间
        public byte LhTime { get; set; }
        //存储方式：0 循环覆盖，其他 不覆盖
        public byte SWay { get; set; }
        //设备时钟
        public DateTime DeviceTime { get; set; }
    }
}
