using System;
using System.Windows.Forms;

namespace Cents2Sense
{
	/// <summary>
	/// Picks an account's back colour with the system colour dialog. Value carries it in and out
	/// as RRGGBB text, and is taken from the dialog only on OK.
	/// </summary>
	public class ColorChooser
	{
		private ColorDialog dlgColor = new ColorDialog();
		public string Value;

		public DialogResult ShowDialog()
		{
			this.dlgColor.Color = FnBag.HexStringToColor(this.Value);
			DialogResult result = this.dlgColor.ShowDialog();
			if (result == DialogResult.OK) this.Value = FnBag.ColorToHex(this.dlgColor.Color);
			return result;
		}
	}
}
