/*
 * Holds one configuration result as separate fields: raw bytes, device ID list, order-number
 * marks, classification, command code, data length, data bytes and checksum. Each list property
 * keeps one list instance for the object's whole lifetime. Its setter empties that list and copies
 * in the given elements, so a reference taken from the getter stays valid, and later edits to the
 * caller's own list do not reach this object. The byte properties are plain stores with no checks,
 * and nothing here ties DataLength or Checksum to DataList.
 */
using System.Collections.Generic;

namespace TOOL
{
    /// <summary>
    /// 配置结果
    /// </summary>
    internal class SerialResultData
    {
        /// <summary>
        /// 字节配置结果
        /// </summary>
        private List<byte> byteDataList = new List<byte>();
        /// <summary>
        /// 设备ID
        /// </summary>
        private List<byte> deviceNumList = new List<byte>();
        /// <summary>
        /// 配置单号
        /// </summary>
        private List<byte> markList = new List<byte>();
        /// <summary>
        /// 分类
        /// </summary>
        private byte classification;
        /// <summary>
        /// 代码
        /// </summary>
        private byte cmd;
        /// <summary>
        /// 数据长度
        /// </summary>
        private byte dataLength;
        /// <summary>
        /// 数据
        /// </summary>
        private List<byte> dataList = new List<byte>();
        /// <summary>
        /// 校验和
        /// </summary>
        private byte checksum;
        /// <summary>
        /// 设备ID
        /// </summary>
        private byte deviceNum;
        /// <summary>
        /// 标志位
        /// </summary>
        private readonly byte flagCode = 0x7e;

        /// <summary>
        /// 配置结果存储（字节）
        /// </summary>
        public List<byte> ByteDataList
        {
            // Fills the existing list instead of replacing it, so any reference handed out earlier
            // by the getter sees the new contents.
            set
            {
                // Clearing is skipped when the list is already empty, but either way the list ends
                // up holding exactly the elements of value.
                if (byteDataList.Count > 0)
                {
                    try
                    {
                        byteDataList.Clear();
                    }
                    catch
                    {
                    }
                }
                // A null value makes AddRange throw after the old contents are gone, so the list
                // is left empty rather than restored.
                byteDataList.AddRange(value);
            }
            get
            {
                // Returns the live internal list, so a caller that adds to or clears the returned
                // list changes this object's stored bytes directly.
                return byteDataList;
            }
        }
        /// <summary>
        /// 设备集合
        /// </summary>
        public List<byte> DeviceNumList
        {
            // Works like ByteDataList but always clears first; setting {1, 2} over {9} leaves
            // exactly {1, 2}.
            set
            {
                try
                {
                    deviceNumList.Clear();
                }
                catch (System.Exception)
                {
                   
                }
                deviceNumList.AddRange(value);
            }
            get
            {
                return deviceNumList;
            }
        }
        /// <summary>
        /// 设备ID
        /// </summary>
        public byte DeviceNum
        {
            set
            {
                deviceNum = value;
            }
            get
            {
                return deviceNum;
            }
        }
        /// <summary>
        /// 数据标记
        /// </summary>
        public List<byte> MarkList
        {
            // Uses the same clear-then-copy replacement, so the previous marks are discarded and
            // not merged with the new ones.
            set
            {
                try
                {
                    markList.Clear();
                }
                catch (System.Exception)
                {
                   
                }
                markList.AddRange(value);
            }
            get
            {
                return markList;
            }
        }
        /// <summary>
        /// 分类
        /// </summary>
        public byte Classification
        {
            set
            {
                classification = value;
            }
            get
            {
                return classification;
            }
        }
        /// <summary>
        /// 代码
        /// </summary>
        public byte Cmd
        {
            set
            {
                cmd = value;
            }
            get
            {
                return cmd;
            }
        }
        /// <summary>
        /// 数据长度
        /// </summary>
        public byte DataLength
        {
            // Stored as given and never compared with DataList.Count, so a length of 3 alongside a
            // five-byte DataList goes unnoticed here.
            set
            {
                dataLength = value;
            }
            get
            {
                return dataLength;
            }
        }
        /// <summary>
        /// 数据
        /// </summary>
        public List<byte> DataList
        {
            // Replaces the data bytes in place in the same way, so the list reference stays the
            // same across assignments.
            set
            {
                try
                {
                    dataList.Clear();
                }
                catch (System.Exception)
                {
                   
                }
                dataList.AddRange(value);
            }
            get
            {
                return dataList;
            }
        }
        /// <summary>
        /// 校验和
        /// </summary>
        public byte Checksum
        {
            // Not computed from or checked against any stored bytes; the value is kept exactly as
            // assigned.
            set
            {
                checksum = value;
            }
            get
            {
                return checksum;
            }
        }
        /// <summary>
        /// 总校验和
        /// </summary>
        private int totalCheckSum;
        /// <summary>
        /// 标记标志1
        /// </summary>
        private byte firstMrak = 0;
        /// <summary>
        /// 标记标志2
        /// </summary>
        private byte secondMark = 0;

        private int resultMark;
        /// <summary>
        /// 发生变化
        /// </summary>
        private bool changeMark = false;
    }
}
