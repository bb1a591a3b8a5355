/*
 * Stops a process by sending it Ctrl+Break through a helper executable embedded in this assembly,
 * and kills it if it does not exit in time. On first use the helper is written to a temporary
 * file. Its path is cached in a static field, and the file is deleted when the WinForms
 * application exits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace OnvifNET
{
    public static class ProcessExtensions
    {
        /// <summary>
        /// Null until the first signal is sent; afterwards every call reuses the same extracted
        /// file.
        /// </summary>
        private static string sendSignalExePath = null;

        public static void SendCtrlBreak(this Process p)
        {
            if (sendSignalExePath == null)
            {
                var asm = Assembly.GetExecutingAssembly();
                // First throws InvalidOperationException when no resource name ends in
                // .SendSignal.exe.
                var stream = asm.GetManifestResourceStream(
                    asm.GetManifestResourceNames().Where(x => x.EndsWith(".SendSignal.exe")).First()
                );
                string tmpFileName = Path.GetTempFileName();
                using (var destStream = File.Create(tmpFileName))
                {
                    stream.CopyTo(destStream);
                }
                sendSignalExePath = tmpFileName;

                // Deletion errors at exit are swallowed.
                Application.ApplicationExit += (s, e) =>
                {
                    try
                    {
                        File.Delete(sendSignalExePath);
                    }
                    catch (Exception ex)
                    {
                    }
                };
            }

            var psi = new ProcessStartInfo(sendSignalExePath)
            {
                Arguments = p.Id.ToString(),
                WindowStyle = ProcessWindowStyle.Hidden,
                UseShellExecute = false,
                CreateNoWindow = true
            };
            // Passes the target's process id as the only argument and does not wait for the helper
            // to finish.
            Process.Start(psi);
        }

        /// <summary>
        /// Returns true if the process had already exited or exits within timeoutMs after the
        /// signal. Otherwise it kills the process and returns false.
        /// </summary>
        public static bool TerminateWithCtrlBreak(this Process p, int timeoutMs)
        {
            if (p.HasExited)
                return true;
            SendCtrlBreak(p);
            if (!p.WaitForExit(timeoutMs))
            {
                p.Kill();
                return false;
            }
            return true;
        }
    }
}
