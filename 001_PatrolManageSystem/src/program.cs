/*
 * Starts the application as a single instance with administrator rights. Main tries to take a
 * named mutex without waiting, and if that fails it shows an already-running notice whose texts
 * come from ErrMsg. If it gets the mutex, an administrator runs Form1 directly. Any other user
 * releases the mutex and relaunches the executable through the shell's runas verb, so the new copy
 * can pass the same check.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.Diagnostics;
using System.Threading;
using DevComponents.DotNetBar;
using System.Security.Cryptography;
using System.Resources;
using PatrolManageSystem.TOOL;

namespace PatrolManageSystem
{
    static class Program
    {
        /// <summary>
        /// Static, so the mutex stays referenced while Main runs.
        /// </summary>
        private static System.Threading.Mutex mutex;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
           
            WindowsIdentity identity = WindowsIdentity.GetCurrent();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool createdNew;
            // When createdNew is true, this call already owns the mutex, so the WaitOne below
            // acquires it a second time.
            mutex = new System.Threading.Mutex(true, "OnlyRun", out createdNew);
            // A zero timeout checks without blocking; false means another process holds the mutex.
            if (mutex.WaitOne(0, false))
            {
                try
                {
                    WindowsPrincipal principal = new WindowsPrincipal(identity);
                    if (principal.IsInRole(WindowsBuiltInRole.Administrator))
                    {
                        Application.Run(new Form1());
                    }
                    else
                    {
                        ProcessStartInfo i = new ProcessStartInfo();
                        i.UseShellExecute = true;
                        i.WorkingDirectory = Environment.CurrentDirectory;
                        i.FileName = Application.ExecutablePath;
                        i.Verb = "runas";
                        try
                        {
                            // Ownership is counted: a new mutex was acquired twice (by the
                            // constructor and by WaitOne), an existing one once, so all holds must
                            // be released before the elevated copy can take it.
                            if (createdNew)
                                mutex.ReleaseMutex();
                            mutex.ReleaseMutex();
                            Process.Start(i);
                        }
                        catch
                        {
                            // If the elevated copy cannot be started, Main simply returns.
                            return;
                        }

                        // Ends this copy after the elevated one starts; Main then returns. The
                        // mutex was already released so the elevated copy can take it.
                        Application.Exit();
                    }
                }
                catch (Exception)
                {
                    Application.Exit();
                }

            }
            else
            {

                ErrMsg eee = new ErrMsg();
                MessageBox.Show(eee.MsgStr, eee.notes,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Application.Exit();
            }
        }

          
    }
    internal class ErrMsg
    {
        /// <summary>
        /// Default caption, overwritten in the constructor by the Notes entry of the Msg language
        /// document.
        /// </summary>
        public string notes = "提示";
        public string MsgStr = "";
        private XMLOperate mXMLLanguage;
        public ErrMsg()
        {
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
            MsgStr = mXMLLanguage.GetValue("AppAlreadyRun");
        }
    }
}
