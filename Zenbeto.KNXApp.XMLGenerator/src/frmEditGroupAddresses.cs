/*
 * Shows a modal grid of communication objects in which only the group-address column can be
 * edited, and optionally lets the user create HVAC valve-state objects. ShowEditDialog builds the
 * dialog, enables the add-menu entries from the objects already present, fills the grid, and
 * writes recorded address edits back onto the original objects only when the dialog closes with
 * OK. Each row's Tag holds its comobj, which the edit handler reads back to record changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Zenbeto.KNXApp.Configuration;
using Zenbeto.KNXApp.XMLGenerator.Utilities;

namespace Zenbeto.KNXApp.XMLGenerator
{
	public partial class frmEditGroupAddresses : Form
	{
		// Private member variables -----------------------------------------------

		IEnumerable<comobj> mComobjs;
		/// <summary>
		/// Objects created from the context menu; ShowEditDialog returns them to the caller instead
		/// of merging them into the passed sequence.
		/// </summary>
		List<comobj> mAdded = new List<comobj>();

		/// <summary>
		/// Pending address edits, applied in list order on OK, so if one object has two entries the
		/// later one wins.
		/// </summary>
		List<Tuple<comobj, ushort[]>> mChangedAddresses = new List<Tuple<comobj, ushort[]>>();

		// Constructor ------------------------------------------------------------

		public frmEditGroupAddresses()
		{
			InitializeComponent();

			// Set combo box items
			colDirection.Items.Clear();
			// These strings must match what AppendRow writes into the direction cells, or the
			// combo cells would hold values outside their Items.
			colDirection.Items.AddRange(new object[] { "R", "W" });
			colType.Items.Clear();
			// Enum names match the name.ToString() values AppendRow puts in the type column.
			colType.Items.AddRange(Enum.GetNames(typeof(comobjtype)));
		}

		// Private methods --------------------------------------------------------

		void AppendRow(ref int j, comobj i)
		{
			// j is pre-incremented, so a caller starting at 0 gets a first row numbered 1; column
			// 4 is the address column.
			var rowIndex = dgvComobjs.Rows.Add(new object[] {
				++j,
				i.name.ToString(),
				i.isfeedback ? "R" : "W",
				i.size,
				string.Join(", ", i.groupaddress.Select(x => KNXUtil.GroupAddressToString(x))),
				i.unit,
				i.meta == null ? "" : string.Join(", ", i.meta.Select(x => $"{x.name}={x.value}"))
			});
			// The cell shows formatted addresses while the tooltip shows the raw numbers.
			dgvComobjs.Rows[rowIndex].Cells[4].ToolTipText = string.Join(", ", i.groupaddress.Select(x => x.ToString()));
			dgvComobjs.Rows[rowIndex].Tag = i;
		}

		void Populate(IEnumerable<comobj> cos)
		{
			var j = 0;
			mComobjs = cos;
			dgvComobjs.Rows.Clear();
			foreach (var i in cos) AppendRow(ref j, i);
		}

		public static List<comobj> ShowEditDialog(IEnumerable<comobj> cos, out bool changed, bool allowAddHVACStatus = false)
		{
			var dlg = new frmEditGroupAddresses();
			changed = false;

			// Check if status objects already available
			var existingLegacy = cos.Where(x => x.name == comobjtype.HVACHeatCoolValveState).Count();
			var existingHeat = cos.Where(x => x.name == comobjtype.HVACHeatValveState).Count();
			var existingCool = cos.Where(x => x.name == comobjtype.HVACCoolValveState).Count();
			dlg.ctxmnuHeatState.Enabled = (existingHeat + existingLegacy) == 0;
			dlg.ctxmnuCoolState.Enabled = (existingCool + existingLegacy) == 0;
			dlg.ctxmnuHeatCoolState.Enabled = (existingHeat + existingCool + existingLegacy) == 0;
			dlg.cmdAddHVACStatus.Visible = allowAddHVACStatus && (existingHeat + existingCool) < 2 && existingLegacy == 0;

			// Fill UI with group addresses
			dlg.Populate(cos);

			// Display dialog
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// Apply address changes
				foreach (var i in dlg.mChangedAddresses)
				{
					// Replaces the whole array on the original object; changed becomes true only
					// if at least one edit was pending.
					i.Item1.groupaddress = i.Item2;
					changed = true;
				}
			}
			else dlg.mAdded.Clear();
			// After cancel this is the emptied list, so callers get no new objects.
			return dlg.mAdded;
		}

		private void dgvComobjs_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Skip if other column than Addresses was changed
			if (dgvComobjs.Columns[e.ColumnIndex].Name != "colAddresses") return;

			// Get selected cell
			var c = dgvComobjs[e.ColumnIndex, e.RowIndex];
			var o = (comobj)dgvComobjs.Rows[e.RowIndex].Tag;

			// Preset fallback to original value
			var ga = o.groupaddress;

			// Get new value and apply changes
			try
			{
				// Entries for which GroupAddressFromString returns no value are dropped silently;
				// a null cell value throws here and the catch keeps the original addresses.
				ga = c.Value.ToString().Split(',')
					.Select(x => x.Trim())
					.Where(x => !string.IsNullOrEmpty(x))
					.Select(x => KNXUtil.GroupAddressFromString(x))
					.Where(x => x.HasValue)
					.Select(x => x.Value)
					.ToArray();
				// An empty result or one equal to the current addresses reverts the cell and drops
				// any pending edit for this object, so addresses cannot be cleared.
				if (ga.Length > 0 && !o.groupaddress.SequenceEqual(ga))
				{
					mChangedAddresses.Add(new Tuple<comobj, ushort[]>(o, ga));
					cmdApply.Enabled = true;
				}
				else
				{
					ga = o.groupaddress;
					mChangedAddresses.RemoveAll(x => ReferenceEquals(x.Item1, o));
				}
			}
			catch (Exception)
			{
				// Ignore
			}

			// Update UI
			c.Value = string.Join(", ", ga.Select(x => KNXUtil.GroupAddressToString(x)));
			// Rewriting the cell in canonical form keeps later re-edits parsing the same text.
			c.ToolTipText = string.Join(", ", ga.Select(x => x.ToString()));
		}

		/// <summary>
		/// The new object starts with one zero address; editing its row records a pending change
		/// against it, so on OK that address is written before it is returned.
		/// </summary>
		void AddGroupAddress(comobjtype comobjType)
		{
			// Append new status object
			var o = new comobj()
			{
				name = comobjType,
				size = 1,
				isfeedback = true,
				groupaddress = new ushort[1]
			};
			mAdded.Add(o);
			cmdApply.Enabled = true;

			// Remove added status object from context menu
			switch (comobjType)
			{
				case comobjtype.HVACHeatCoolValveState: ctxmnuHeatState.Enabled = false; ctxmnuCoolState.Enabled = false; ctxmnuHeatCoolState.Enabled = false; break;
				case comobjtype.HVACHeatValveState: ctxmnuHeatState.Enabled = false; ctxmnuHeatCoolState.Enabled = false; break;
				case comobjtype.HVACCoolValveState: ctxmnuCoolState.Enabled = false; ctxmnuHeatCoolState.Enabled = false; break;
			}

			// Disable button when no status object is left to add
			cmdAddHVACStatus.Enabled = ctxmenuHvacValve.Items.Cast<ToolStripMenuItem>().Any(x => x.Enabled);

			// Add new row
			var j = dgvComobjs.Rows.Count;
			// j starts at the row count, so the new row is numbered count + 1.
			AppendRow(ref j, o);

			// Show new row
			dgvComobjs.Rows[dgvComobjs.Rows.Count - 1].Cells[4].Selected = true;
			dgvComobjs.Select();
		}

		private void cmdAddHVACStatus_Click(object sender, EventArgs e)
		{
			// Button bounds are in form client coordinates; converting them to screen opens the
			// menu directly below the button.
			var r = RectangleToScreen(cmdAddHVACStatus.Bounds);
			ctxmenuHvacValve.Show(r.Left, r.Bottom);
		}

		private void ctxmnuHeatCoolState_Click(object sender, EventArgs e)
		{
			// Add both heating and cooling status objects in one row
			AddGroupAddress(comobjtype.HVACHeatCoolValveState);
		}

		private void ctxmnuHeatState_Click(object sender, EventArgs e)
		{
			AddGroupAddress(comobjtype.HVACHeatValveState);
		}

		private void ctxmnuCoolState_Click(object sender, EventArgs e)
		{
			AddGroupAddress(comobjtype.HVACCoolValveState);
		}
	}
}
