/*
 * Converts between big-endian byte arrays and unsigned integers, copies a byte range padded with
 * zeros, and lists serial port names. GetCOMList picks the source by platform: on Unix and macOS
 * every name from SerialPort.GetPortNames, elsewhere only plug-and-play ports whose name contains
 * the filter, read through GetWindowsCOMList. Either way the names come back sorted, with their
 * count as the return value.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;
using System.Runtime.CompilerServices;

namespace DataConversionTool
{
    /// <summary>
    /// Byte helpers for the patrol reader's frames (integers are big-endian) and the list of
    /// serial ports the reader may be on.
    /// </summary>
    static class ConversionTool
    {
        /// <summary>
        /// 1–4 个字节（高位在前）转为无符号整数
        /// </summary>
        public static uint ByteToInt32(byte[] data)
        {
            // Each byte shifts the earlier ones up by 8 bits, so {0x01, 0x02} gives 0x0102 = 258.
            // An empty array gives 0, and past four bytes the highest bytes fall off the top.
            uint value = 0;
            foreach (byte b in data)
            {
                value = (value << 8) | b;
            }
            return value;
        }

        /// <summary>
        /// 整数转为 4 个字节（高位在前）
        /// </summary>
        public static byte[] Int32ToByte(int value)
        {
            // The cast keeps the bit pattern, so -1 becomes FF FF FF FF.
            return Int32ToByte((uint)value);
        }

        public static byte[] Int32ToByte(uint value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        /// <summary>
        /// 从 start 起复制 count 个字节；超出源数组的部分补 0
        /// </summary>
        public static byte[] copyOfRange(byte[] src, int start, int count)
        {
            byte[] result = new byte[count];
            // When start is at or past the end of src, available is zero or less and the whole
            // result stays zero. For example, src of 5 bytes, start 3 and count 4 give 2 copied
            // bytes and 2 zero bytes.
            int available = Math.Min(count, src.Length - start);
            if (available > 0)
            {
                Array.Copy(src, start, result, 0, available);
            }
            return result;
        }

        /// <summary>
        /// 获取设备描述包含 filter 的串口。Mono 下串口没有设备描述，返回 SerialPort.GetPortNames()
        /// 列出的全部串口（/dev/ttyS*、/dev/ttyUSB*、/dev/ttyACM*）。
        /// </summary>
        public static int GetCOMList(out string[] ports, string filter)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
            {
                ports = SerialPort.GetPortNames();
            }
            else
            {
                ports = GetWindowsCOMList(filter);
            }
            // Default string order puts "COM10" before "COM3".
            Array.Sort(ports);
            return ports.Length;
        }

        // Kept apart so that Mono never loads System.Management.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string[] GetWindowsCOMList(string filter)
        {
            List<string> list = new List<string>();
            try
            {
                // Plug-and-play names of serial ports look like "USB-SERIAL CH340 (COM3)".
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Name FROM Win32_PnPEntity WHERE Name LIKE '%(COM%'"))
                {
                    foreach (ManagementBaseObject o in searcher.Get())
                    {
                        string name = o["Name"] as string;
                        // An empty filter keeps every name, since IndexOf of an empty string is 0.
                        if (name == null || name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) < 0)
                        {
                            continue;
                        }
                        // The last "(COM" is used, so earlier parentheses in a name are skipped;
                        // "USB-SERIAL CH340 (COM3)" yields "COM3".
                        int open = name.LastIndexOf("(COM", StringComparison.Ordinal);
                        int close = name.IndexOf(')', open);
                        // IndexOf returns -1 when no ')' follows, which fails this test and skips
                        // the name.
                        if (close > open)
                        {
                            list.Add(name.Substring(open + 1, close - open - 1));
                        }
                    }
                }
            }
            catch
            {
            }
            // A failed query leaves only the names gathered before it, possibly none.
            return list.ToArray();
        }
    }
}
