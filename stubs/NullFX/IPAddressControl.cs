// Stand-in for NullFX.Controls.IPAddressControl: an IPv4 address entry box with the members the program calls
// (IPAddress, and Text/ReadOnly/TextChanged from its text box). Only digits and dots can be typed; an
// empty or missing field reads as 0, a field above 255 as 255.
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace NullFX.Controls
{
	public class IPAddressControl : TextBox
	{
		public IPAddress IPAddress
		{
			get
			{
				string[] fields = Text.Split('.');
				return new IPAddress(Enumerable.Range(0, 4).Select(i =>
				{
					int v;
					return (byte)(i < fields.Length && int.TryParse(fields[i], out v) ? Math.Min(Math.Max(v, 0), 255) : 0);
				}).ToArray());
			}
			set
			{
				Text = value == null ? "" : value.ToString();
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (e.KeyChar >= ' ' && e.KeyChar != '.' && (e.KeyChar < '0' || e.KeyChar > '9'))
				e.Handled = true;
			base.OnKeyPress(e);
		}
	}
}
