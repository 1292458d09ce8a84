/*
 * Holds one patrol record as plain get/set values: record number, job number, time, status byte
 * and card number. Nothing is checked on set, and every value but the time starts at zero.
 */
using System;

namespace TOOL
{
    /// <summary>
    /// 巡更记录数据（SerialSport/SerialPorts 解析的 16 字节记录）：SysRecordData 加工号和卡号。
    /// </summary>
    class PatrolRecordData
    {
        private int recordNum;
        private int jobNum;
        private DateTime recordDateTime;
        private byte status;
        private int cardNum;

        public int RecordNum
        {
            set { recordNum = value; }
            get { return recordNum; }
        }

        public int JobNum
        {
            set { jobNum = value; }
            get { return jobNum; }
        }

        public DateTime RecordDateTime
        {
            set { recordDateTime = value; }
            get { return recordDateTime; }
        }

        public byte Status
        {
            set { status = value; }
            get { return status; }
        }

        public int CardNum
        {
            set { cardNum = value; }
            get { return cardNum; }
        }

        /// <summary>
        /// DateTime.MinValue is 0001-01-01; adding 2000 years gives 2001-01-01.
        /// </summary>
        public PatrolRecordData()
        {
            // 2001-01-01 until RecordDateTime is set, as in SysRecordData.
            recordDateTime = DateTime.MinValue.AddYears(2000);
        }
    }
}
