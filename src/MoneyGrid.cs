/*
 * Setting Items or resizing recomputes the scroll bar, whose Value is the index of the top row
 * shown. OnPaint draws from that row down while rows fit, and OnMouseDown maps a click's Y back to
 * a row the same way, using RowHeight for both. The selection is kept as a raw index and clamped
 * to the list only when read. Graph points are gathered during the same row loop and drawn after
 * it, over the rows.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Cents2Sense
{
	/// <summary>
	/// The register: one line a tab-separated row (date, state, description, amount, running
	/// total), rows alternating Beige and the account's colour, with a vertical scroll bar. A click
	/// selects a row and raises ItemSelected; with GraphAccount on, the running totals are drawn
	/// as a line across the rows, scaled between the lowest and the highest.
	/// </summary>
	public class MoneyGrid : System.Windows.Forms.Control
	{
		/// <summary>
		/// RowData is the clicked row split on tabs; SelectedIndex is its index in Items.
		/// </summary>
		public delegate void ItemSelectedEventHandler(string[] RowData, int SelectedIndex);
		public event ItemSelectedEventHandler ItemSelected;

		private ArrayList mItems = new ArrayList();
		private int mSelectedIndex = 0;
		private bool mGraphAccount = false;
		private Color mAccountBackColor = Color.PaleTurquoise;
		private VScrollBar vScroll = new VScrollBar();
		/// <summary>
		/// NoWrap keeps each field on one line, clipped to its cell; mRight is made right-aligned
		/// in the constructor for the money columns.
		/// </summary>
		private StringFormat mLeft = new StringFormat(StringFormatFlags.NoWrap);
		private StringFormat mRight = new StringFormat(StringFormatFlags.NoWrap);

		public MoneyGrid()
		{
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.DoubleBuffered = true;
			this.ResizeRedraw = true;
			this.mRight.Alignment = StringAlignment.Far;
			this.vScroll.Dock = DockStyle.Right;
			this.vScroll.ValueChanged += new System.EventHandler(this.vScroll_ValueChanged);
			this.Controls.Add(this.vScroll);
		}

		public ArrayList Items
		{
			get { return this.mItems; }
			set
			{
				// The list itself is kept, not a copy, so rows added to it later show only after
				// the next repaint.
				this.mItems = value;
				UpdateScrollBar();
				Invalidate();
			}
		}

		/// <summary>
		/// Starts on the first row, and stays on a row when the last one is deleted.
		/// </summary>
		public int SelectedIndex
		{
			// Example: with 3 rows and a stored index of 5, row 2 is returned; with no rows it is
			// -1, so no row is highlighted.
			get { return Math.Min(this.mSelectedIndex, this.mItems.Count - 1); }
			set
			{
				this.mSelectedIndex = value;
				Invalidate();
			}
		}

		public bool GraphAccount
		{
			set
			{
				this.mGraphAccount = value;
				Invalidate();
			}
		}

		/// <summary>
		/// RRGGBB text, as the account keeps it.
		/// </summary>
		public string AccountBackColor
		{
			set
			{
				this.mAccountBackColor = FnBag.HexStringToColor(value);
				Invalidate();
			}
		}

		public void Clear()
		{
			this.Items = new ArrayList();
		}

		public void FullSort()
		{
			// Refresh repaints at once, where the setters only invalidate.
			this.mItems = FnBag.FullSort(this.mItems);
			UpdateScrollBar();
			Refresh();
		}

		/// <summary>
		/// Scrolls as little as needed to bring the row into view.
		/// </summary>
		public void EnsureVisible(int index)
		{
			// Example: 10 visible rows with row 5 on top; index 20 sets the top to 11, so rows 11
			// to 20 show.
			if (index < this.vScroll.Value)
				SetTopRow(index);
			else if (index >= this.vScroll.Value + VisibleRows)
				SetTopRow(index - VisibleRows + 1);
		}

		private int RowHeight
		{
			get { return this.Font.Height + 2; }
		}

		private int VisibleRows
		{
			// At least one, so a control shorter than a row still pages by one row.
			get { return Math.Max(1, this.ClientSize.Height / RowHeight); }
		}

		private void SetTopRow(int row)
		{
			// The top row is kept between 0 and Count - VisibleRows, so the last page stays full.
			// Example: 25 rows, 10 visible, a request for 20 gives 15.
			this.vScroll.Value = Math.Max(0, Math.Min(row, this.mItems.Count - VisibleRows));
		}

		private void UpdateScrollBar()
		{
			// With Maximum the last index and LargeChange one page, the scroll bar itself stops at
			// Count - VisibleRows, the same limit SetTopRow keeps.
			this.vScroll.Maximum = Math.Max(0, this.mItems.Count - 1);
			this.vScroll.LargeChange = VisibleRows;
			this.vScroll.Enabled = this.mItems.Count > VisibleRows;
			// Re-clamps the current top row after the item count or the height changed.
			SetTopRow(this.vScroll.Value);
		}

		private void vScroll_ValueChanged(object sender, System.EventArgs e)
		{
			Invalidate();
		}

		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			UpdateScrollBar();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Example: RowHeight 15, top row 4, Y 32 gives row 6. A click below the last row
			// selects nothing.
			int row = this.vScroll.Value + e.Y / RowHeight;
			if (row >= this.mItems.Count) return;
			this.SelectedIndex = row;
			if (this.ItemSelected != null)
				this.ItemSelected(this.mItems[row].ToString().Split('\t'), row);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			int width = this.ClientSize.Width - this.vScroll.Width;
			int dateWidth = (int)g.MeasureString("00/00/00000", this.Font).Width;
			int stateWidth = (int)g.MeasureString("W", this.Font).Width;
			int moneyWidth = (int)g.MeasureString("-0000.00", this.Font).Width;
			// Widths come from sample text in the current font; the description gets what is left,
			// never below zero.
			int descWidth = Math.Max(0, width - dateWidth - stateWidth - 2 * moneyWidth);
			decimal lowest = 0;
			decimal highest = 0;
			if (this.mGraphAccount) FnBag.GetHighestAndLowest(this.mItems, ref lowest, ref highest);
			ArrayList points = new ArrayList();

			g.Clear(Color.Beige);
			// Stops at the last item or at the first row that would start below the client area,
			// so a partly visible bottom row is still drawn.
			for (int i = this.vScroll.Value; i < this.mItems.Count && (i - this.vScroll.Value) * RowHeight < this.ClientSize.Height; i++)
			{
				string[] Fields = this.mItems[i].ToString().Split('\t');
				int y = (i - this.vScroll.Value) * RowHeight;
				bool selected = i == this.SelectedIndex;
				// Colours alternate by absolute index, so each row keeps its colour while
				// scrolling.
				Color back = selected ? SystemColors.Highlight : (i % 2 == 0 ? Color.Beige : this.mAccountBackColor);
				using (SolidBrush backBrush = new SolidBrush(back))
					g.FillRectangle(backBrush, 0, y, width, RowHeight);
				Brush fore = selected ? SystemBrushes.HighlightText : Brushes.Black;
				g.DrawString(Fields[FnBag.ACCOUNTDate], this.Font, fore, new RectangleF(0, y + 1, dateWidth, RowHeight), this.mLeft);
				g.DrawString(Fields[FnBag.ACCOUNTTransactionState], this.Font, fore, new RectangleF(dateWidth, y + 1, stateWidth, RowHeight), this.mLeft);
				g.DrawString(Fields[FnBag.ACCOUNTDescription], this.Font, fore, new RectangleF(dateWidth + stateWidth, y + 1, descWidth, RowHeight), this.mLeft);
				g.DrawString(Fields[FnBag.ACCOUNTAmount], this.Font, fore, new RectangleF(width - 2 * moneyWidth, y + 1, moneyWidth, RowHeight), this.mRight);
				if (Fields.Length > FnBag.ACCOUNTTotal)
					g.DrawString(Fields[FnBag.ACCOUNTTotal], this.Font, fore, new RectangleF(width - moneyWidth, y + 1, moneyWidth, RowHeight), this.mRight);

				if (this.mGraphAccount)
				{
					// One point a row: the lowest total at the left edge, the highest at the right.
					decimal total = Convert.ToDecimal(Fields[FnBag.ACCOUNTTotal]);
					// Example: lowest 100, highest 300, width 201, total 200 gives x = 100 * 200 /
					// 200 = 100, the middle. When all totals are equal, every point sits at the
					// centre.
					int x = highest > lowest ? (int)((total - lowest) * (width - 1) / (highest - lowest)) : width / 2;
					points.Add(new Point(x, y + RowHeight / 2));
				}
			}
			// DrawLines needs at least two points.
			if (points.Count > 1)
			{
				using (Pen pen = new Pen(Color.FromArgb(160, Color.Red), 2))
					g.DrawLines(pen, (Point[])points.ToArray(typeof(Point)));
			}
			base.OnPaint(e);
		}
	}
}
