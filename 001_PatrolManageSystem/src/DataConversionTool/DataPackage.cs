using System;
using System.Collections.Generic;

namespace TOOL
{
    /// <summary>
    /// One frame of the patrol reader's serial protocol:
    /// 7E | ADDR | MARK_HI MARK_LO | CLASS | CMD | LEN | DATA | CS | 7E.
    /// CS is the low byte of the sum of ADDR..DATA before escaping. Between the two flags every
    /// 7E is sent as 7F 01 and every 7F as 7F 02. A package made by a constructor is a request
    /// with a fresh random mark; the reply to it carries the same mark (CheckSoftCode). The
    /// receiving package of COMManage collects bytes with PacketOnByte and hands out each
    /// complete frame through Clone.
    /// </summary>
    class DataPackage
    {
        private const byte Flag = 0x7E;
        private const byte Escape = 0x7F;
        private static readonly Random random = new Random();
        //设备地址
        private byte address;
        //标识（软件码）
        private byte markHigh;
        private byte markLow;
        //正在接收的帧（已反转义）
        private List<byte> received = new List<byte>();
        private bool inFrame;
        private bool escaped;

        //命令完成委托
        public COMManage.DgCommandComplete CommandComplete;
        //超时委托
        public COMManage.DgTimeoutEvent Timeout;
        //发送委托
        public COMManage.DgSended Send;

        /// <summary>
        /// 数据分类 (CLASS)
        /// </summary>
        public int CmdType { get; set; }
        /// <summary>
        /// 命令 (CMD)
        /// </summary>
        public int Cmd { get; set; }
        /// <summary>
        /// 数据域长度 (LEN)，发送时按给定值写入
        /// </summary>
        public int DataLength { get; set; }
        /// <summary>
        /// 数据域 (DATA)
        /// </summary>
        public List<byte> DataList { get; set; }
        /// <summary>
        /// 命令序号，由调用者使用
        /// </summary>
        public uint CmdIndex { get; set; }
        /// <summary>
        /// 创建或发送时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        public DataPackage()
        {
            DataList = new List<byte>();
            CreateTime = DateTime.Now;
        }

        public DataPackage(byte dev, int cmdType, int cmd)
            : this(dev, cmdType, cmd, 0, null)
        {
        }

        public DataPackage(byte dev, int cmdType, int cmd, int dataLength, List<byte> data)
            : this()
        {
            address = dev;
            CmdType = cmdType;
            Cmd = cmd;
            DataLength = dataLength;
            if (data != null)
            {
                DataList.AddRange(data);
            }
            NewMark();
        }

        /// <summary>
        /// Picks a mark in 0x0080..0xFFFE with neither byte 7E nor 7F.
        /// </summary>
        private void NewMark()
        {
            int mark;
            lock (random)
            {
                do
                {
                    mark = random.Next(0x0080, 0xFFFF);
                }
                while ((mark >> 8) == Flag || (mark >> 8) == Escape || (mark & 0xFF) == Flag || (mark & 0xFF) == Escape);
            }
            markHigh = (byte)(mark >> 8);
            markLow = (byte)(mark & 0xFF);
        }

        private List<byte> Body()
        {
            List<byte> body = new List<byte>(DataList.Count + 7);
            body.Add(address);
            body.Add(markHigh);
            body.Add(markLow);
            body.Add((byte)CmdType);
            body.Add((byte)Cmd);
            body.Add((byte)DataLength);
            body.AddRange(DataList);
            int sum = 0;
            foreach (byte b in body)
            {
                sum += b;
            }
            body.Add((byte)(sum % 256));
            return body;
        }

        /// <summary>
        /// 获取要发送的字节（加帧头帧尾并转义）
        /// </summary>
        public List<byte> getCmdData()
        {
            List<byte> body = Body();
            // As the reader's other senders do, a checksum of 7E or 7F is avoided by choosing a
            // new mark.
            while (body[body.Count - 1] == Flag || body[body.Count - 1] == Escape)
            {
                NewMark();
                body = Body();
            }
            List<byte> frame = new List<byte>(body.Count * 2 + 2);
            frame.Add(Flag);
            foreach (byte b in body)
            {
                if (b == Flag)
                {
                    frame.Add(Escape);
                    frame.Add(0x01);
                }
                else if (b == Escape)
                {
                    frame.Add(Escape);
                    frame.Add(0x02);
                }
                else
                {
                    frame.Add(b);
                }
            }
            frame.Add(Flag);
            return frame;
        }

        /// <summary>
        /// 逐字节接收，收到完整且校验正确的帧时返回 true，帧内容存入本对象
        /// </summary>
        public bool PacketOnByte(byte b)
        {
            if (b == Flag)
            {
                // A flag closes the frame being received and opens the next one.
                bool complete = inFrame && !escaped && Parse();
                received.Clear();
                inFrame = true;
                escaped = false;
                return complete;
            }
            if (!inFrame)
            {
                return false;
            }
            if (escaped)
            {
                escaped = false;
                if (b == 0x01)
                {
                    received.Add(Flag);
                }
                else if (b == 0x02)
                {
                    received.Add(Escape);
                }
                else
                {
                    // A broken escape spoils the frame; bytes are ignored until the next flag.
                    inFrame = false;
                }
            }
            else if (b == Escape)
            {
                escaped = true;
            }
            else
            {
                received.Add(b);
            }
            return false;
        }

        private bool Parse()
        {
            // ADDR, MARK (2), CLASS, CMD, LEN and CS at least.
            if (received.Count < 7)
            {
                return false;
            }
            int sum = 0;
            for (int i = 0; i < received.Count - 1; i++)
            {
                sum += received[i];
            }
            if ((byte)(sum % 256) != received[received.Count - 1])
            {
                return false;
            }
            address = received[0];
            markHigh = received[1];
            markLow = received[2];
            CmdType = received[3];
            Cmd = received[4];
            DataLength = received[5];
            DataList = received.GetRange(6, received.Count - 7);
            CreateTime = DateTime.Now;
            return true;
        }

        /// <summary>
        /// 复制帧内容
        /// </summary>
        public DataPackage Clone()
        {
            DataPackage p = new DataPackage();
            p.address = address;
            p.markHigh = markHigh;
            p.markLow = markLow;
            p.CmdType = CmdType;
            p.Cmd = Cmd;
            p.DataLength = DataLength;
            p.DataList = new List<byte>(DataList);
            p.CmdIndex = CmdIndex;
            p.CreateTime = CreateTime;
            p.CommandComplete = CommandComplete;
            p.Timeout = Timeout;
            p.Send = Send;
            return p;
        }

        /// <summary>
        /// 判断本帧（应答）的标识是否与发出的命令相同
        /// </summary>
        public bool CheckSoftCode(DataPackage sent)
        {
            return sent != null && markHigh == sent.markHigh && markLow == sent.markLow;
        }
    }
}
