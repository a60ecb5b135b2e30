using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cents2Sense
{
	/// <summary>
	/// A message with Ok, a question with Ok and Cancel, or a line of text to enter. Callers
	/// ShowDialog, read Result (and InputText), then Close.
	/// </summary>
	public class GenericDialog : System.Windows.Forms.Form
	{
		public enum DialogMode { Ok, OkCancel, Imputbox }
		public enum ButtonReturn { Ok, Cancel }

		private Label lblMessage;
		private TextBox txtInput;
		private Button cmdOk;
		private Button cmdCancel;
		private ButtonReturn mResult = ButtonReturn.Cancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public GenericDialog(DialogMode mode, string message)
		{
			InitializeComponent();
			this.lblMessage.Text = message;
			this.txtInput.Visible = mode == DialogMode.Imputbox;
			this.cmdCancel.Visible = mode != DialogMode.Ok;
		}

		/// <summary>
		/// Cancel unless Ok was pressed, so closing the window is a Cancel.
		/// </summary>
		public ButtonReturn Result
		{
			get { return this.mResult; }
		}

		public string InputText
		{
			get { return this.txtInput.Text; }
		}

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			this.mResult = ButtonReturn.Ok;
			this.Close();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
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
			this.lblMessage = new System.Windows.Forms.Label();
			this.txtInput = new System.Windows.Forms.TextBox();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblMessage.Location = new System.Drawing.Point(4, 4);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(232, 48);
			// 
			// txtInput
			// 
			this.txtInput.Location = new System.Drawing.Point(4, 56);
			this.txtInput.Name = "txtInput";
			this.txtInput.Size = new System.Drawing.Size(232, 21);
			this.txtInput.TabIndex = 0;
			// 
			// cmdOk
			// 
			this.cmdOk.Location = new System.Drawing.Point(116, 84);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(57, 24);
			this.cmdOk.TabIndex = 1;
			this.cmdOk.Text = "Ok";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(179, 84);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(57, 24);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// GenericDialog
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(240, 112);
			this.ControlBox = false;
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.txtInput);
			this.Controls.Add(this.lblMessage);
			this.Name = "GenericDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Cents2Sense";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
