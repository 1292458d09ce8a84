/*
 * Builds one serial command frame and works out its checksum. The frame is the flag byte 0x7E, the
 * device bytes, the mark bytes, classification, cmd, data length, the data with 0x7E and 0x7F
 * escaped as 7F 01 and 7F 02, the checksum, then 0x7E again. The caller fills the fields through
 * the properties, calls setCheckSum, then getCmdList, and reads ByteCmdList. setCheckSum sums the
 * logical byte values and, if the result would equal the flag byte, draws a new random two-byte
 * mark and sums again.
 */
using System;

namespace TOOL
{
    internal class SerialCmdData
    {
        //拼接过7e7f后的指令
        private System.Collections.Generic.List<byte> byteCmdList   = null;
        //设备编号列表
        private System.Collections.Generic.List<byte> deviceNumList = null;
        //标记
        private System.Collections.Generic.List<byte> markList      = null;
        //数据分类
        private byte classification = 0;
        //cmd
        private byte cmd            = 0;
        //数据域长度
        private byte dataLength     = 0;
        //数据域
        private System.Collections.Generic.List<byte> dataList      = null;
        //校验和
        private byte checksum       = 0;
        //计算校验和 过程值
        private int totalCheckSum   = 0;
        //交换7e要用到的标记列表
        private System.Collections.Generic.List<bool> changeMarkList = null;
        //第一个标记  和 第二个标记
        private byte firstMrak      = 0,secondMark = 0;
        /// <summary>
        /// Last random value drawn by getMark; its high and low bytes become the mark.
        /// </summary>
        private int resultMark      = 0;
        private bool changeMark     = false;
        //指令结尾和开头都用固定的 标志位隔开
        private readonly byte flagCode   = 0X7E;
        //设备号
        private byte deviceNum      = 0;
        //产生mark用的随机数
        private readonly Random markRandom = new Random();

        /// <summary>
        /// The lists are created once and reused; the list setters copy into them rather than
        /// replacing them.
        /// </summary>
        public SerialCmdData()
        {
            byteCmdList    = new System.Collections.Generic.List<byte>();
            deviceNumList  = new System.Collections.Generic.List<byte>();
            markList       = new System.Collections.Generic.List<byte>();
            dataList       = new System.Collections.Generic.List<byte>();
            changeMarkList = new System.Collections.Generic.List<bool>();
        }

        public System.Collections.Generic.List<byte> DeviceNumList
        {
            // Returns the live list, so edits through it change the next checksum and frame.
            get { return deviceNumList; }
            set {
                try
                {
                    deviceNumList.Clear();
                }
                catch (Exception)
                { }
                // AddRange copies the elements; a null value makes AddRange throw
                // ArgumentNullException.
                deviceNumList.AddRange(value);
            }
        }

        public System.Collections.Generic.List<byte> MarkList
        {
            get { return markList; }
            set
            {
                try
                {
                    markList.Clear();
                }
                catch (Exception)
                { }
                markList.AddRange(value);
            }
        }

        public byte Classification
        {
            get { return classification; }
            set { classification = value; }
        }

        public byte Cmd
        {
            get { return cmd; }
            set { cmd = value; }
        }

        /// <summary>
        /// Sent and summed exactly as set; nothing here derives it from DataList.
        /// </summary>
        public byte DataLength
        {
            get { return dataLength; }
            set { dataLength = value; }
        }

        public System.Collections.Generic.List<byte> DataList
        {
            get { return dataList; }
            set
            {
                try
                {
                    dataList.Clear();
                }
                catch (Exception)
                { }
                dataList.AddRange(value);
            }
        }

        public byte Checksum
        {
            get { return checksum; }
            set { checksum = value; }
        }

        public byte DeviceNum { get => deviceNum; set => deviceNum = value; }

        public void showCmdList()
        {
            for (int i = 0; i < deviceNumList.Count; i++)
            {
            }
            for (int i = 0; i < markList.Count; i++)
            {
            }
            for (int i = 0; i < dataList.Count; i++)
            {
            }
        }

        /// <summary>
        /// 处理校验和  校验和不能为 7e
        /// </summary>
        public void setCheckSum()
        {
            // Reset because the field outlives each call and this method calls itself again after
            // a new mark.
            totalCheckSum = 0;
            //设备号  以及标记 不需要交换 7e
            if (deviceNumList.Count > 1 &&
                deviceNumList[0] == 127 &&
                deviceNumList[1] == 1)
            {
                // A device list starting 7F 01 is an escaped 0x7E and counts as 126; bytes after
                // the first two are not summed in this case.
                totalCheckSum = totalCheckSum + 126;
            }
            else if (deviceNumList.Count > 1 &&
                deviceNumList[0] == 127 &&
                deviceNumList[1] == 2)
            {
                // 7F 02 stands for 0x7F and counts as 127.
                totalCheckSum = totalCheckSum + 127;
            }
            else
            {
                // Any other device list is summed byte by byte.
                for (int i = 0; i < deviceNumList.Count; i++)
                {
                    totalCheckSum = totalCheckSum + deviceNumList[i];
                }
            }
            for (int i = 0; i < markList.Count; i++)
            {
                totalCheckSum = totalCheckSum + markList[i];
            }
            totalCheckSum = totalCheckSum + classification;
            totalCheckSum = totalCheckSum + cmd;
            totalCheckSum = totalCheckSum + dataLength;

            //数据域设置
            for (int i = 0; i < dataList.Count; i++)
            {
                // A 7F opens an escape pair: the pair's original value is added here and its
                // second byte is skipped below. A 7F followed by anything else adds nothing.
                if (dataList[i] == 127)
                {
                    // A 7F in the last position has no pair and adds nothing.
                    if (i + 1 < dataList.Count)
                    {
                        if (dataList[i + 1] == 01)
                        {
                            totalCheckSum = totalCheckSum + 126;
                        }
                        else if (dataList[i + 1] == 02)
                        {
                            totalCheckSum = totalCheckSum + 127;
                        }
                    }
                }
                else if (dataList[i] == 01 || dataList[i] == 02)
                {
                    //判断 前后
                    if ((i - 1) >= 0)
                    {
                        // A 01 or 02 right after a 7F is the second half of a pair already
                        // counted.
                        if (dataList[i - 1] != 127 )
                        {
                            totalCheckSum = totalCheckSum + dataList[i];
                        }
                    }else if (i==0)
                    {
                        totalCheckSum = totalCheckSum + dataList[i];
                    }
                }
                else
                {
                    totalCheckSum = totalCheckSum + dataList[i];
                }
            }
            // Example: device 01, mark 00 05, classification 02, cmd 10, length 01, data 30 sum to
            // 73, giving checksum 0x49.
            checksum = (byte)(totalCheckSum % 256);
            // The checksum byte is not escaped in the frame, so it must never equal the flag. A
            // new mark changes the sum, and the recursion repeats until the result differs from
            // 0x7E.
            if (checksum == 0x7e)
            {
                getMark();
                reSetMark();
                setCheckSum();
            }
        }
        //重回设置mark
        private void reSetMark()
        {

            try
            {
                // The old mark bytes are dropped so that exactly the two new bytes are summed and
                // sent.
                markList.Clear();
            }
            catch (Exception)
            { }
            markList.Add(firstMrak);
            markList.Add(secondMark);
        }

        //产生并设置mark
        private void getMark()
        {

            // One Random per object is reused on every call, so repeat calls give new marks.
            Random random = markRandom;
            // The upper bound of Next is exclusive, so the value lies between 0x0080 and 0xFFFE.
            resultMark = random.Next(0x0080, 0xffff);
            //产生
            firstMrak = (byte)(resultMark / 256);
            secondMark = (byte)(resultMark % 256);
            // Mark bytes are not escaped either, so a value with 0x7E in either byte is drawn
            // again. For example, 0x7E05 is rejected because of its high byte.
            if (firstMrak == 0x7e || secondMark == 0x7e)
            {
                getMark();
            }
        }

        /// <summary>
        /// 获取  7e7f指令
        /// </summary>
        public void getCmdList()
        {
            try
            {
                byteCmdList.Clear();
            }
            catch (Exception)
            { }

            // Only the data is escaped. The device, mark, header and checksum bytes are written as
            // stored.
            byteCmdList.Add(flagCode);
            byteCmdList.AddRange(deviceNumList);
            byteCmdList.AddRange(markList);
            byteCmdList.Add(classification);
            byteCmdList.Add(cmd);
            byteCmdList.Add(dataLength);
            // trans7E edits dataList in place, so afterwards DataList holds the escaped bytes that
            // setCheckSum reads as pairs.
            trans7E(0, dataList);
            byteCmdList.AddRange(dataList);
            // Appends the stored value as it is, so setCheckSum must run first for the frame to
            // carry a matching checksum.
            byteCmdList.Add(checksum);
            byteCmdList.Add(flagCode);
        }

        //交换 7e
        private void trans7E(int _startIndex, System.Collections.Generic.List<byte> _byteCmdList)
        {
            // Finds the next 0x7E or 0x7F from the start index, escapes it, then continues from
            // the inserted byte by recursion. Each escaped byte adds one call level.
            for (int i = _startIndex; i < _byteCmdList.Count; i++)
            {
                _startIndex = i;
                if (_byteCmdList[i] == 0x7e)
                {
                    _byteCmdList[i] = 0x7F;
                    // Example: 7E 05 becomes 7F 01 05. The scan resumes at the 01, which is
                    // neither flag value and passes.
                    _byteCmdList.Insert(i + 1, 0x01);
                    _startIndex = i + 1;
                    break;
                }
                else if (_byteCmdList[i] == 0x7f)
                {
                    _byteCmdList[i] = 0x7f;
                    _byteCmdList.Insert(i + 1, 0x02);
                    _startIndex = i + 1;
                    break;
                }
            }
            // If no byte was escaped, the start is the last index and the recursion stops. An
            // empty list leaves it at 0, which also stops.
            if (_startIndex <= _byteCmdList.Count - 2)
            {
                trans7E(_startIndex, _byteCmdList);
            }
        }

        /// <summary>
        /// Holds the frame built by the latest getCmdList call, or stays empty before the first
        /// one.
        /// </summary>
        public System.Collections.Generic.List<byte> ByteCmdList
        {
            get { return byteCmdList; }
        }

        private byte FirstMrak
        {
            get { return firstMrak; }
        }

        private byte SecondMark
        {
            get { return secondMark; }
        }
    }
}
