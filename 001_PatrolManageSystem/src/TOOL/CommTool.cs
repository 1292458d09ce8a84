/*
 * Turns the raw bytes that a patrol device returns for one stored record into a SysRecord with a
 * record number, a status byte and a date and time. SetBytes treats an input made only of 0xff
 * bytes, or an empty one, as an empty slot. Otherwise it reads byte 0 as the status and bytes 1 to
 * 6 as year offset, month, day, hour, minute and second. PersonData only holds fields.
 */
using System;
using System.Windows.Forms;
using DataTool.Model.database;
using DataTool.BLL;
using ADODB;

namespace PatrolManageSystem.TOOL
{
    /// <summary>
    /// 巡更员类
    /// </summary>
    class PersonData
    {
        private int jobNum;        //职位号
        private int cardNum;       //卡号
        private string name = "";  //巡更员姓名
    }
    /// <summary>
    /// 读取设备存储的巡更记录类
    /// </summary>
    class SysRecord
    {
        /// <summary>
        /// Number of bytes in one device record; SetBytes itself only reads indexes 0 to 6.
        /// </summary>
        public const int RecordByteLen = 8;   //LogRecordByteLen
        private uint recordNum; //记录编号
        private byte status;    //状态
        private DateTime recordDateTime;
        /// <summary>
        /// True while the record holds no usable data.
        /// </summary>
        public bool NullRecord; //空记录标志
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="iNum">记录号</param>
        /// <param name="bData">指令返回值</param>
        public SysRecord(uint iNum, byte[] bData)
        {
            // DateTime.MinValue is 0001-01-01, so adding 2000 years gives 2001-01-01. This is the
            // placeholder time for empty records.
            recordDateTime = DateTime.MinValue.AddYears(2000);
            recordNum = iNum;
            NullRecord = true;
            SetBytes(bData);
        }
        /// <summary>
        /// 设置对象值函数
        /// </summary>
        /// <param name="bData">指令返回值</param>
        public void SetBytes(byte[] bData)
        {
            //判断接收数据（0xff）
            bool iNullFlag = true;
            // A single byte other than 0xff marks the record as filled. An empty array skips the
            // loop and counts as empty.
            foreach (byte b in bData)
            {
                if (b != 0xff)
                {
                    iNullFlag = false;
                    break;
                }
            }
            if (iNullFlag)
            {
                recordDateTime = DateTime.MinValue.AddYears(2000);
                Status = 0;
                // NullRecord is not changed here. The constructor has already set it to true.
                return;
            }
            NullRecord = false;
            //判断时间数据（若数据非法则)
            try
            {
                // Example: bytes 02 18 05 11 08 1E 00 (hex) give 2024-05-17 08:30:00 with status
                // 2. A month of 13, or an array shorter than 7 bytes, throws. The catch then marks
                // the record empty and leaves Status unchanged.
                recordDateTime = new DateTime(2000 + bData[1], bData[2], bData[3], bData[4], bData[5], bData[6]);
            }
            catch { NullRecord = true; return; }
            // Status is set only after the date has parsed.
            Status = bData[0];
        }
        //巡更任务号
        public uint RecordNum
        {
            get { return recordNum; }
            set { recordNum = value; }
        }
        /// <summary>
        /// 状态，状态字节低4位为状态标志
        /// 0000 完成状态 0001 未到
        /// 0010 迟到     0100 重复点
        /// 1000 未知点 1111 异常
        /// </summary>
        public byte Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// 计划发生日期时间
        /// </summary>
        public DateTime RecordDateTime
        {
            get { return recordDateTime; }
            set { recordDateTime = value; }
        }
    }
}
