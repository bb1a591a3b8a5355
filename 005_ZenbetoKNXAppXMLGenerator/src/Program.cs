using System;
using System.Windows.Forms;

namespace Zenbeto.KNXApp.XMLGenerator
{
    public static class Program
    {
        /// <summary>
        /// The main window, set before anything else runs, so the forms that read it find it.
        /// </summary>
        public static Form MainForm { get; set; }

        public static bool IsHH20 => Properties.Settings.Default.HH20Mode;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm = new frmMain();
            // TODO(lead, once issue 10 brings frmAddCameraWizard into the build): uncomment.
            // frmAddCameraWizard.BeginEnumSSDPDevices();
            Application.Run(MainForm);
        }
    }
}
