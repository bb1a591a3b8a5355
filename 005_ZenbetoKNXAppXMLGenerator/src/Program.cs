using System.Windows.Forms;

namespace Zenbeto.KNXApp.XMLGenerator
{
    // Stand-in until issue 8 brings the program's own Program (Main, MainForm, IsHH20); on
    // merge, issue 8's file replaces this one. TaskDialogs reads MainForm as the owner window.
    static class Program
    {
        public static Form MainForm;
    }
}
