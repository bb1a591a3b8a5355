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
            frmAddCameraWizard.BeginEnumSSDPDevices();
            Application.Run(MainForm);
        }
    }
}
