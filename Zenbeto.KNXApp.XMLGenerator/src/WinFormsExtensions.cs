using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenbeto.KNXApp.XMLGenerator
{
    public static class WinFormsExtensions
    {
        public static void ForEach(this TreeNodeCollection nodes, Action<TreeNode> action)
        {
            foreach (TreeNode node in nodes)
                action(node);
        }

        /// <summary>
        /// Colours the whole row: the item and each sub-item, which keep their own style when
        /// UseItemStyleForSubItems is off.
        /// </summary>
        public static void SetRowBackColor(this ListViewItem item, Color color)
        {
            item.BackColor = color;
            foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                sub.BackColor = color;
        }
    }
}
