using System;

namespace TOOL
{
    /// <summary>
    /// 巡更记录（读记录命令 04/06 类型 1）。记录号之后的 12 个字节：工号 2，年(−2000) 月 日 时 分 秒
    /// 各 1，状态 1，巡检点卡号 3，高位在前；全为 0xFF 是空记录。
    /// </summary>
    class Record
    {
        public const int RecordByteLen = 12;

        public Record(uint num, byte[] data)
        {
            RecordNum = num;
            // 2001-01-01, as SysRecord, until a valid time is read.
            RecordTime = DateTime.MinValue.AddYears(2000);
            NullRecord = true;
            foreach (byte b in data)
            {
                if (b != 0xFF)
                {
                    NullRecord = false;
                    break;
                }
            }
            if (NullRecord)
            {
                return;
            }
            try
            {
                RecordTime = new DateTime(2000 + data[2], data[3], data[4], data[5], data[6], data[7]);
            }
            catch
            {
                // A bad time or a short entry is treated as empty, as SysRecord does.
                NullRecord = true;
                return;
            }
            WorkNum = (data[0] << 8) | data[1];
            Status = data[8];
            Card = (uint)((data[9] << 16) | (data[10] << 8) | data[11]);
        }

        //记录编号
        public uint RecordNum { get; set; }
        //工号
        public int WorkNum { get; set; }
        //巡检时间
        public DateTime RecordTime { get; set; }
        /// <summary>
        /// 状态，低 4 位：0 完成 1 未到 2 迟到 4 重复点 8 未知点 F 异常
        /// </summary>
        public byte Status { get; set; }
        //巡检点卡号
        public uint Card { get; set; }
        //空记录标志
        public bool NullRecord { get; set; }
    }
}
