/*
 * Carries one record's number, status byte and timestamp through plain get/set properties that do
 * no checking.
 */
using System;
using Microsoft.CSharp;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Data.OleDb;
using System.Data.Odbc;

namespace TOOL
{
    class SysRecordData
    {
        private int recordNum;
        private byte status;
        private DateTime recordDateTime;

        public int RecordNum
        {
            set
            {
                recordNum = value;
            }
            get
            {
                return recordNum;

            }
        }

        public byte Status
        {
            set
            {
                status = value;
            }
            get
            {
                return status;

            }
        }

        public DateTime RecordDateTime
        {
            set
            {
                recordDateTime = value;
            }
            get
            {
                return recordDateTime;

            }
        }

        public SysRecordData()
        {
            DateTime dt = DateTime.MinValue;
            // The timestamp default is DateTime.MinValue plus 2000 years rather than MinValue
            // itself, so a record whose time is never set keeps this one fixed value.
            recordDateTime = dt.AddYears(2000);
        }
    }
}
