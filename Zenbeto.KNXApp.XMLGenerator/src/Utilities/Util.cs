namespace Zenbeto.KNXApp.XMLGenerator.Utilities
{
    public static class Util
    {
        /// <summary>
        /// Marks the main window's configuration as changed when modified is true; false leaves
        /// an earlier mark in place, so one panel without changes does not clear another's.
        /// </summary>
        public static void SetModified(bool modified)
        {
            if (modified && Program.MainForm is frmMain main)
                main.Modified = true;
        }
    }
}
