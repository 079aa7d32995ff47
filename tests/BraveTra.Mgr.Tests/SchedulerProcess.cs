using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace BraveTra.Mgr.Tests
{
    /// <summary>
    /// The scheduler stand-in, run as its own process for the given groups.
    /// </summary>
    sealed class SchedulerProcess : IDisposable
    {
        private readonly Process process;
        private readonly StringBuilder output = new StringBuilder();

        public SchedulerProcess(params int[] groups)
        {
            // Swaps the test project's folder for stubs/Scheduler, so
            // .../tests/BraveTra.Mgr.Tests/bin/Debug/ becomes
            // .../stubs/Scheduler/bin/Debug/Scheduler.exe.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory
                .Replace(Path.Combine("tests", "BraveTra.Mgr.Tests"), Path.Combine("stubs", "Scheduler")), "Scheduler.exe");
            process = new Process
            {
                StartInfo = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", groups))
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true
                }
            };
            // Output lines arrive on another thread, so both appending and reading lock the
            // builder.
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            Ui.Until(() => Output.Contains("按回车键停止"));
        }

        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        /// <summary>
        /// Stops it as its user does, with Enter.
        /// </summary>
        public void Stop()
        {
            process.StandardInput.WriteLine();
            process.WaitForExit(10000);
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
        }
    }
}
