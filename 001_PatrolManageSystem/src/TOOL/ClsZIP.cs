/*
 * Converts text to and from a compact string form: UTF-8 bytes are GZip-compressed and then
 * Base64-encoded, and decompression runs those steps in reverse. Both methods return an empty
 * string for null or empty input and also for any exception, such as invalid Base64 or corrupt
 * GZip data, so a caller cannot tell a failure from empty input. Only output of ZIPCompress, or
 * other Base64 text wrapping a GZip stream of UTF-8, decodes back to the original text.
 */
using System;
using System.Text;
using System.IO;
using System.IO.Compression;
namespace PatrolManageSystem.TOOL
{
    class ClsZIP
    {
        /// <summary>
        /// 将UTF8字符串压缩,返回Base64编码字符串
        /// </summary>
        /// <param name="sText"></param>
        /// <returns></returns>
        public static string ZIPCompress(string sText)
        {
            #region 校验字符串
            if (string.IsNullOrEmpty(sText))
            {
                return string.Empty;
            }
            #endregion
            try
            {
                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(sText);

                MemoryStream ms = new MemoryStream();
                // leaveOpen is true so the MemoryStream stays usable after the GZip stream is
                // closed.
                GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true);
                zip.Write(buffer, 0, buffer.Length);
                // Closing the GZip stream flushes the remaining compressed data and the GZip
                // trailer; the buffer is only read after this.
                zip.Close();
                // The whole stream is read back from position 0 into an array of exactly its
                // length.
                byte[] b = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(b, 0, b.Length);
                ms.Close();
                sText = Convert.ToBase64String(b);
                return sText;
            }
            catch (Exception e)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 只会解压Base64的编码并启用压缩后的UTF8字符串
        /// </summary>
        /// <param name="sBase64"></param>
        /// <returns></returns>
        public static string ZIPDecompress(string sBase64)
        {
            #region 校验字符串
            if (string.IsNullOrEmpty(sBase64))
            {
                return string.Empty;
            }
            #endregion
            try
            {
                byte[] buffer = Convert.FromBase64String(sBase64);
                MemoryStream ms = new MemoryStream(buffer);
                GZipStream zip = new GZipStream(ms, CompressionMode.Decompress, true);
                MemoryStream msreader = new MemoryStream();
                // Decompressed output has no known length, so it is drained in 4096-byte chunks
                // until Read returns 0.
                byte[] b = new byte[0x1000];
                while (true)
                {
                    int reader = zip.Read(b, 0, b.Length);
                    if (reader <= 0)
                    {
                        break;
                    }
                    msreader.Write(b, 0, reader);
                }
                zip.Close();
                ms.Close();
                msreader.Position = 0;
                buffer = msreader.ToArray();
                msreader.Close();
                return System.Text.Encoding.UTF8.GetString(buffer);
            }
            catch (Exception e)
            {
                return string.Empty;
            }
        }
    }

}
