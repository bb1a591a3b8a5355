/*
 * Dialog that shows a list of project differences as a checkable tree and hands back only the ones
 * the user leaves checked. Populate filters the list, sorts it by element id and groups it under
 * parent nodes, with each node styled by its reason. The populationInProgress flag is shared by
 * every handler: it is raised around programmatic Checked changes so AfterCheck ignores them, and
 * a closing AfterCheck(null, null) call refreshes the Apply button. Apply clears the stored list
 * and refills it with the checked nodes' differences, then closes with OK; Deltas exposes that
 * same list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zenbeto.KNXApp.Configuration;

namespace Zenbeto.KNXApp.XMLGenerator
{
    // Dialog windows used for files comparing
    public partial class frmProjectComparer : Form
    {
        List<ProjectComparer.Difference> diffs;
        bool populationInProgress;

        /// <summary>
        /// Returns the very list passed to Populate, which Apply empties and refills in place.
        /// </summary>
        public List<ProjectComparer.Difference> Deltas { get { return diffs; } }

        public frmProjectComparer()
        {
            InitializeComponent();
        }

        public void Populate(List<ProjectComparer.Difference> differences)
        {
            // Raised while nodes are built so the AfterCheck events caused by setting Checked
            // below do nothing.
            populationInProgress = true;

            diffs = differences;
            tvDiff.Nodes.Clear();

            // Remembers the previous difference's oldElement, so consecutive differences on the
            // same element share one parent node.
            knxinstallationZoneRoomElement lastZRE = null;
            TreeNode zeroLevelNode = null;

            // With the box unchecked, Unchanged, RoomNameChanged and ZoneNameChanged entries are
            // hidden. The sort key is the old id, else the new id, else -1: an added element with
            // id "12" sorts at 12, and one with neither element sorts first. int.Parse throws on a
            // non-numeric id.
            foreach (var d in diffs.Where(x => chkShowNameChanges.Checked || (x.reason != ProjectComparer.Difference.Reason.Unchanged &&
                                                                              x.reason != ProjectComparer.Difference.Reason.RoomNameChanged &&
                                                                              x.reason != ProjectComparer.Difference.Reason.ZoneNameChanged)).OrderBy(x => int.Parse(x?.oldElement?.id ?? x?.newElement?.id ?? "-1")))
            {
                if (d.oldElement != null)
                {
                    // Reference comparison; the sort keeps equal ids adjacent, so two differences
                    // on element 5 end up under one parent.
                    if (lastZRE != d.oldElement)
                    {
                        zeroLevelNode = tvDiff.Nodes.Add(d.Description);
                    }

                    zeroLevelNode.Nodes.Add(new TreeNode(d.ToString()){ Tag = d, Checked = CheckedComputer(d.reason), ForeColor = ColorComputer(d.reason), NodeFont = FontComputer(d.reason) });
                    lastZRE = d.oldElement;
                }
                else if (d.newElement != null)
                {
                    // Differences that have only a newElement each get their own parent node.
                    tvDiff.Nodes.Add(d.Description).Nodes.Add(new TreeNode(d.ToString()) { Tag = d, Checked = CheckedComputer(d.reason), ForeColor = ColorComputer(d.reason), NodeFont = FontComputer(d.reason) });
                }
                else
                {
                    // With neither element there is no parent, so the difference becomes a
                    // top-level leaf carrying its own Tag.
                    tvDiff.Nodes.Add(new TreeNode(d.ToString()) { Tag = d, Checked = CheckedComputer(d.reason), ForeColor = ColorComputer(d.reason), NodeFont = FontComputer(d.reason) });
                }
            }

            // Each parent is checked if any child is checked, and it copies the first child's font
            // and colours.
            foreach (TreeNode n in tvDiff.Nodes.Cast<TreeNode>().Where(x => x.Nodes.Count > 0))
            {
                n.Checked = n.Nodes.Cast<TreeNode>().Any(x => x.Checked);
                n.NodeFont = n.Nodes[0].NodeFont;
                n.ForeColor = n.Nodes[0].ForeColor;
                n.BackColor = n.Nodes[0].BackColor;
            }

            populationInProgress = false;

            // Null arguments skip the node logic and only update the Apply button.
            tvDiff_AfterCheck(null, null);
        }

        private static bool CheckedComputer(ProjectComparer.Difference.Reason r)
        {
            // Name changes start unchecked and every other reason starts checked. The
            // non-short-circuit | is harmless here because all operands are plain comparisons.
            return !(r == ProjectComparer.Difference.Reason.ElementNameChanged |
                     r == ProjectComparer.Difference.Reason.RoomNameChanged |
                     r == ProjectComparer.Difference.Reason.ZoneNameChanged);
        }

        private static Color ColorComputer(ProjectComparer.Difference.Reason r)
        {
            switch (r)
            {
                case ProjectComparer.Difference.Reason.Added:
                    return Color.Green;
                case ProjectComparer.Difference.Reason.Deleted:
                    return Color.Gray;
                case ProjectComparer.Difference.Reason.ComObjsChanged:
                    return Color.Blue;
                case ProjectComparer.Difference.Reason.TypeChanged:
                    return Color.Red;
                case ProjectComparer.Difference.Reason.ElementRoomChanged:
                    return Color.Purple;
                case ProjectComparer.Difference.Reason.RoomZoneChanged:
                    return Color.Brown;
                case ProjectComparer.Difference.Reason.BurglarAlarmChanged:
                    return Color.Orange;
                case ProjectComparer.Difference.Reason.NotificationsChanged:
                    return Color.DarkMagenta;
                case ProjectComparer.Difference.Reason.EnergyMetersChanged:
                    return Color.Salmon;
                default:
                    return Color.Black;
            }
        }

        /// <summary>
        /// Not static because it derives from tvDiff.Font. Added, Deleted and ElementNameChanged
        /// get a new Font instance per node.
        /// </summary>
        private Font FontComputer(ProjectComparer.Difference.Reason r)
        {
            switch (r)
            {
                case ProjectComparer.Difference.Reason.Added:
                    return new Font(tvDiff.Font, FontStyle.Bold);
                case ProjectComparer.Difference.Reason.Deleted:
                    return new Font(tvDiff.Font, FontStyle.Strikeout);
                case ProjectComparer.Difference.Reason.ElementNameChanged:
                    return new Font(tvDiff.Font, FontStyle.Italic);
                default:
                    return tvDiff.Font;
            }
        }

        private void cmdApplyChanges_Click(object sender, EventArgs e)
        {
            // Replaces the stored list's contents, so the caller's list then holds only the chosen
            // differences.
            diffs.Clear();

            AddDifferences(tvDiff.Nodes);

            DialogResult = DialogResult.OK;
        }

        private void AddDifferences(TreeNodeCollection tnc)
        {
            foreach (TreeNode node in tnc)
            {
                // Children are visited before their parent. Parent nodes built from Description
                // have no Tag and are skipped.
                AddDifferences(node.Nodes);
                if (node.Checked && node.Tag != null)
                    diffs.Add(node.Tag as ProjectComparer.Difference);
            }
        }

        private void cmdSelectAll_Click(object sender, EventArgs e)
        {
            // Suppresses per-node AfterCheck cascades; the single call at the end refreshes the
            // button.
            populationInProgress = true;
            foreach(TreeNode node in tvDiff.Nodes)
            {
                node.Checked = true;
                foreach (TreeNode child in node.Nodes)
                    child.Checked = true;
            }
            populationInProgress = false;

            tvDiff_AfterCheck(null, null);
        }

        private void cmdDeselectAll_Click(object sender, EventArgs e)
        {
            populationInProgress = true;
            foreach (TreeNode node in tvDiff.Nodes)
            {
                node.Checked = false;
                foreach (TreeNode child in node.Nodes)
                    child.Checked = false;
            }
            populationInProgress = false;

            tvDiff_AfterCheck(null, null);
        }

        private void chkShowNameChanges_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilding from the stored list resets any manual checks to their defaults.
            Populate(diffs);
        }

        private void tvDiff_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // It should be called only if user performed manual operation
            if (populationInProgress)
                return;

            // Raised so the Checked assignments below do not re-enter this handler.
            populationInProgress = true;

            // Copies a toggled node's new state to all its children.
            e?.Node?.Nodes?.ForEach(x => x.Checked = e.Node.Checked);

            // For a toggled leaf, the parent becomes checked if any sibling is checked and
            // unchecked once none are.
            if (e?.Node?.Parent != null && e.Node.Nodes.Count == 0)
            {
                bool anyChildChecked = e.Node.Parent.Nodes.Cast<TreeNode>().Any(x => x.Checked);
                bool noChildChecked = e.Node.Parent.Nodes.Cast<TreeNode>().All(x => !x.Checked);

                if (anyChildChecked)
                    e.Node.Parent.Checked = true;

                if (noChildChecked)
                    e.Node.Parent.Checked = false;
            }

            // Apply is enabled only while at least one top-level node is checked.
            cmdApplyChanges.Enabled = (from TreeNode i in tvDiff.Nodes where i.Checked == true select i).FirstOrDefault() != null;

            populationInProgress = false;
        }
    }
}
