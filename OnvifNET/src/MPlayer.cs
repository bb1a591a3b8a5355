/*
 * Launches an external mplayer.exe that draws into a window the caller supplies. It can also read
 * the player's identification output to report the video size. Play stops any player held in the
 * ref argument, starts a new one with a quoted stream URI and stores it back in that argument, so
 * the next call can stop it. When a callback is given, a background task parses the player's
 * standard output line by line and calls the callback on a thread-pool thread.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace OnvifNET
{
    public static class MPlayer
    {
        /// <summary>
        /// When true, the statistics reader also writes each output line to the debug log. It has
        /// no effect without a callback, because the output is then not read.
        /// </summary>
        public static bool DebugModeActive = false;

        public class VideoStatistics
        {
            public int Width;
            public int Height;
            public double AspectRatio;

            public override string ToString()
            {
                return string.Format("VA:{0}x{1}:{2:N3}", Width, Height, AspectRatio);
            }
        }

        /// <summary>
        /// Quotes one argument by the Windows command-line rules. Backslashes are literal unless a
        /// quote follows them, so a run of n backslashes before a quote becomes 2n+1 and a trailing
        /// run is doubled before the closing quote. For example, a\"b becomes "a\\\"b". A null
        /// argument yields "".
        /// </summary>
        private static string QuoteArgument(string arg)
        {
            var sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in arg ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Pending backslashes are written only when a non-backslash character arrives,
                // because their count depends on whether that character is a quote.
                sb.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                sb.Append(c);
            }
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        public static void Play(string streamUri, IntPtr hWnd, ref Process mplayer, Action<VideoStatistics> onStatisticsReceived = null)
        {
            if (mplayer != null)
            {
                // Gives the previous player up to 5000 ms to exit after Ctrl+Break, then kills it,
                // so only one player per ref variable runs at a time.
                mplayer.TerminateWithCtrlBreak(5000);
                mplayer.Close();
                mplayer = null;
            }
            // The player must sit in the same directory as the application's executable.
            string mplayerPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "mplayer.exe");
            // Concatenating the IntPtr writes the handle as a decimal number. -wid makes the
            // player render into that window, and -identify makes it print the ID_ key=value lines
            // parsed below.
            string mplayerArgs = "-vo direct3d -demuxer lavf -rtsp-stream-over-tcp -identify -wid " + hWnd + " " + QuoteArgument(streamUri);
            // Standard output is redirected only when a callback will consume it. Redirection
            // requires UseShellExecute to be false.
            mplayer = Process.Start(new ProcessStartInfo(mplayerPath)
            {
                Arguments = mplayerArgs,
                WindowStyle = ProcessWindowStyle.Hidden,
                UseShellExecute = false,
                RedirectStandardOutput = (onStatisticsReceived != null),
                CreateNoWindow = true
            });

            if (onStatisticsReceived != null)
            {
                // A lambda cannot capture a ref parameter, so the new process is copied to a local
                // for the reader task.
                var myprocess = mplayer;
                System.Threading.Tasks.Task.Run(() =>
                {
                    try
                    {
                        string line = null;
                        VideoStatistics videoStats = new VideoStatistics();
                        // The loop ends when the player closes its output. A parse or read
                        // exception also ends it; the catch below only logs it.
                        while ((line = myprocess.StandardOutput.ReadLine()) != null)
                        {
                            // A line without '=' yields a one-element array, but pair[1] is read
                            // only after one of the three keys has matched.
                            string[] pair = line.Split('=');
                            if (pair[0] == "ID_VIDEO_WIDTH")
                                videoStats.Width = int.Parse(pair[1]);
                            else if (pair[0] == "ID_VIDEO_HEIGHT")
                                videoStats.Height = int.Parse(pair[1]);
                            else if (pair[0] == "ID_VIDEO_ASPECT")
                            {
                                videoStats.AspectRatio = double.Parse(pair[1], System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                                // The callback fires only for a nonzero aspect value, together
                                // with whatever width and height came before it. The same object
                                // is passed on every call, and later lines keep changing it.
                                if (videoStats.AspectRatio != 0.0d)
                                {
                                    onStatisticsReceived(videoStats);
                                }
                            }
                            if (DebugModeActive)
                            {
                                Debug.Print("[MPLAYER] " + line);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.Print("## ERROR: " + e.Message);
                    }
                });
            }
        }
    }
}
