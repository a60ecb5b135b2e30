/*
 * Shows a borderless, topmost teal strip with one line of text, centered on the screen's working
 * area. The constructor shows and repaints the form at once, and the message setter repaints the
 * label, so new text is drawn immediately instead of waiting for the message loop.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;

namespace Cents2Sense
{
	/// <summary>
	/// Summary description for Status.
	/// </summary>
	public class Status : System.Windows.Forms.Form
	{
		#region Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblmsg;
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
            this.lblmsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblmsg
            // 
            this.lblmsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblmsg.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblmsg.ForeColor = System.Drawing.Color.White;
            this.lblmsg.Location = new System.Drawing.Point(0,2);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(150,15);
            this.lblmsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Status
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F,96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.Teal;
            this.ClientSize = new System.Drawing.Size(150,20);
            this.ControlBox = false;
            this.Controls.Add(this.lblmsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0,0);
            this.MinimizeBox = false;
            this.Name = "Status";
            this.Text = "Cents2Sense";
            this.TopMost = true;
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
		
		public Status(string message)
		{
			//
			// Required for Windows Form Designer support
			//
			components = null;
			InitializeComponent();
			// Example: a working area 240 wide and this 150-wide form give x = 120 - 75 = 45.
			this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2, Screen.PrimaryScreen.WorkingArea.Height / 2 - this.Height / 2);
			this.message = message;
			this.Show();
			this.Refresh();
		}

		public string message 
		{
			set
			{
				lblmsg.Text = value;
				lblmsg.Refresh();
			}
		}
	}
}
