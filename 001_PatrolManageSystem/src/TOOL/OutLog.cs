using System;
using System.IO;
using System.Text;

namespace PatrolManageSystem.TOOL
{
    /// <summary>
    /// 日志输出：appends time-stamped lines to one file per day (yyyy-MM-dd.log) in the log folder.
    /// outLogToFile writes at once; OutLogToStream collects lines until Save or Dispose.
    /// </summary>
    public class OutLog : IDisposable
    {
        private string logDir;
        private StringBuilder buffer = new StringBuilder();

        public OutLog()
            : this(Path.Combine(Environment.CurrentDirectory, "Log"))
        {
        }

        public OutLog(string dir)
        {
            logDir = dir;
        }

        public void outLogToFile(string msg)
        {
            write(line(msg));
        }

        public void OutLogToStream(string msg)
        {
            buffer.Append(line(msg));
        }

        public void Save()
        {
            if (buffer.Length == 0) return;
            write(buffer.ToString());
            buffer.Length = 0;
        }

        public void Dispose()
        {
            Save();
        }

        private static string line(string msg)
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  " + msg + Environment.NewLine;
        }

        private void write(string text)
        {
            // A log that cannot be written must not break the caller, which is often inside a catch.
            try
            {
                Directory.CreateDirectory(logDir);
                File.AppendAllText(Path.Combine(logDir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"), text, Encoding.UTF8);
            }
            catch
            {
            }
        }
    }
}
