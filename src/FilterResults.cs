using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Cents2Sense
{
	/// <summary>
	/// Shows the rows of a search or a report, with their totals, read only. Nothing is written to
	/// the account from here; Close shows the account again.
	/// </summary>
	public class FilterResults : System.Windows.Forms.Form
	{
		private MainMenu mainMenu1;
		private MoneyGrid box;
		private Display mParentForm = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FilterResults()
		{
			InitializeComponent();
		}

		public Display ParentForm
		{
			set { this.mParentForm = value; }
		}

		public void LoadFile(ArrayList rows)
		{
			this.box.Items = rows;
		}

		private void mnuClose_Click(object sender, System.EventArgs e)
		{
			this.mParentForm.Visible = true;
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.box = new MoneyGrid();
			System.Windows.Forms.MenuItem itemClose = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(itemClose);
			// 
			// itemClose
			// 
			itemClose.Text = "Close";
			itemClose.Click += new System.EventHandler(this.mnuClose_Click);
			// 
			// box
			// 
			this.box.Dock = System.Windows.Forms.DockStyle.Fill;
			this.box.Name = "box";
			// 
			// FilterResults
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Teal;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.box);
			this.Menu = this.mainMenu1;
			this.Name = "FilterResults";
			this.Text = "Cents2Sense";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
