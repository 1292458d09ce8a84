using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace PatrolTests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer, copied beside the tests as SqlServerStandIn.exe)
    /// on 127.0.0.1:1433 with a fresh data folder, and stops it when the collection is done.
    /// </summary>
    public sealed class SqlServerStandIn : IDisposable
    {
        readonly Process process;

        public string User { get; } = "sa";
        public string Password { get; } = "Patrol&123";
        public string DataDir { get; }

        public SqlServerStandIn()
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(SqlServerStandIn).Assembly.Location), "SqlServerStandIn.exe");
            // A new GUID per fixture keeps one run from reusing a folder that an earlier run left
            // behind.
            DataDir = Path.Combine(Path.GetTempPath(), "sqlserver-standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" --port 1433 --data \"" + DataDir + "\" --user " + User + " --password " + Password)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            process = Process.Start(psi);
            var error = new System.Text.StringBuilder();
            process.ErrorDataReceived += (s, e) => { lock (error) error.AppendLine(e.Data); };
            process.BeginErrorReadLine();
            Task<string> ready = process.StandardOutput.ReadLineAsync();
            // A start counts as failed if 30 seconds pass, if stdout closes first (null), or if
            // the first line is anything else.
            if (!ready.Wait(TimeSpan.FromSeconds(30)) || ready.Result == null || !ready.Result.StartsWith("listening on"))
            {
                // No caller can dispose an object whose constructor throws, so the process and
                // folder are cleaned up here before throwing.
                Dispose();
                // The lock is taken because the stderr handler may still be appending on another
                // thread.
                lock (error) throw new InvalidOperationException("The SQL Server stand-in did not start: " + error);
            }
        }

        public void Dispose()
        {
            try
            {
                if (!process.HasExited) process.Kill();
                process.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
            // An IOException, such as a file still held open, is ignored so teardown itself never
            // fails.
            try { Directory.Delete(DataDir, true); }
            catch (IOException) { }
        }
    }

    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerStandIn> { }
}
