/*
 * Parses a fixed-layout byte record into a person's job number, card number and name. SetBytes
 * takes slices of the input at fixed offsets: the first two give the two numbers via
 * ConversionTool, and the last is a text field. Zero bytes in that text field are dropped, and the
 * rest is decoded with the system's default ANSI code page. The constructor simply calls SetBytes,
 * and the properties allow each field to be overwritten later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataConversionTool;


namespace PatrolManageSystem.TOOL
{
    class PersonInfo
    {
        public const int PersonByteLen = 15;
        private UInt32 jobNum;
        private UInt32 cardNum;
        private String name;

        public PersonInfo(byte[] bData)
        {
            SetBytes(bData);
        }

        public void SetBytes(byte[] bData)
        {
            jobNum = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(bData, 0, 2));
            cardNum = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(bData, 2, 3));
            List<byte> bDatalen = new List<byte>();
            byte[] b2 = ConversionTool.copyOfRange(bData, 5, 10);
            for (int i = 0; i < b2.Length; i++)
            {
                // All zero bytes are removed, not just trailing padding, before the name is
                // decoded.
                if (b2[i] != 0)
                {
                    bDatalen.Add(b2[i]);
                }
            }
            // Uses the system's default code page, so the decoded name depends on the machine's
            // regional settings.
            Encoding enc = Encoding.GetEncoding(Encoding.Default.BodyName);
            name = enc.GetString(bDatalen.ToArray());
        }

        public UInt32 JobNum
        {
            get { return jobNum; }
            set { jobNum = value; }
        }

        public UInt32 CardNum
        {
            get
            {
                return cardNum;
            }
            set { cardNum = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }


    }
}
