using System;
using System.Windows.Forms;

namespace Cents2Sense
{
	/// <summary>
	/// Picks an account's back colour. Value carries it in and out as RRGGBB text; the dialog sets
	/// Color only on Ok, so a cancelled pick leaves Value as it was.
	/// </summary>
	public class ColorChooser : ColorDialog
	{
		public string Value
		{
			get { return FnBag.ColorToHex(this.Color); }
			set { this.Color = FnBag.HexStringToColor(value); }
		}
	}
}
