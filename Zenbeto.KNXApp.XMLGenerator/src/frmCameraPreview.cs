using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using OnvifNET;

namespace Zenbeto.KNXApp.XMLGenerator
{
	/// <summary>
	/// The one preview window for camera streams: the player (OnvifNET.MPlayer) draws into its video
	/// panel. A new stream replaces the one playing; closing the window stops the player.
	/// </summary>
	public class frmCameraPreview : Form
	{
		private static frmCameraPreview instance;

		private readonly Panel pnlVideo;
		private Process mplayer;

		public frmCameraPreview()
		{
			pnlVideo = new Panel { Dock = DockStyle.Fill, BackColor = Color.Black };
			Controls.Add(pnlVideo);
			Text = "Preview";
			ClientSize = new Size(640, 360);
			ShowInTaskbar = false;
			FormClosed += (s, e) => StopPlayer();
		}

		/// <summary>Shows the preview window (creating it if needed) and plays streamUri in it.</summary>
		public static void PreviewStream(string streamUri)
		{
			if (instance == null || instance.IsDisposed)
			{
				instance = new frmCameraPreview();
				instance.Show();
			}
			else
			{
				instance.Activate();
			}
			var wnd = instance;
			MPlayer.Play(streamUri, wnd.pnlVideo.Handle, ref wnd.mplayer, stats => wnd.BeginInvoke(new Action(() => SetVideoSize(wnd, new Size(stats.Width, stats.Height)))));
		}

		/// <summary>Stops the player and closes the preview window, if one is open.</summary>
		public static void ClosePreview()
		{
			if (instance != null && !instance.IsDisposed)
				instance.Close();
			instance = null;
		}

		/// <summary>Sets the size of the video area; a size of 0 (unknown resolution) leaves it as it is.</summary>
		public static Size VideoSize
		{
			set
			{
				if (instance != null)
					SetVideoSize(instance, value);
			}
		}

		private static void SetVideoSize(frmCameraPreview wnd, Size size)
		{
			if (!wnd.IsDisposed && size.Width > 0 && size.Height > 0)
				wnd.ClientSize = size;
		}

		private void StopPlayer()
		{
			if (mplayer != null)
			{
				mplayer.TerminateWithCtrlBreak(5000);
				mplayer.Close();
				mplayer = null;
			}
		}
	}
}
