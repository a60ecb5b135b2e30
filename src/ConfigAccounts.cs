/*
 * Manages the list of accounts; each account pairs a name with a CSV file path, a balance-preview
 * flag and a background color stored as a hex string. The list box shows pAccountList. Picking an
 * entry fills the edit panel and turns on edit mode, while Add fills only the file path, from an
 * open or save dialog. Save and Delete change pAccountList, pass it to Settings.SetAccounts, write
 * the settings file and reload the list box. Done asks the parent Home form to reload its
 * accounts, so ParentForm must be set before that menu is used.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using Microsoft.WindowsCE.Forms;

namespace Cents2Sense
{
	/// <summary>
	/// Summary description for ConfigAccounts.
	/// </summary>
	public class ConfigAccounts : System.Windows.Forms.Form
	{
		private MainMenu mainMenu1;
		private MenuItem MnuDone;
		private ListBox lstAccounts;
		private Button cmdAdd;
		private Button cmdDelete;
		private Label lblName;
		private TextBox txtName;
		private Label lblFilename;
		private TextBox txtFileName;
		private Button cmdSave;
		private CheckBox chkPreview;
		private InputPanel sip;
		private SaveFileDialog dlgAccountFileNew;
		private OpenFileDialog dlgAccountFile;
		private Button cmdColor;
		private Label lblTextColor;
		private Label lblColor2;
        private Label lblColor;
		private Button cmdCancel;
		/// <summary>
		/// Set through ParentForm; MnuDone_Click calls ReloadAccounts on it, so it must not be left
		/// null.
		/// </summary>
		private Home pParentForm = null;
		/// <summary>
		/// Read once when the form is built; every later add, edit or delete changes this list and
		/// then hands it back through Settings.SetAccounts.
		/// </summary>
		private ArrayList pAccountList = Settings.GetAccounts();
		/// <summary>
		/// The account matched on the last list selection; in edit mode Save removes this entry
		/// from pAccountList and adds it back with the panel's values.
		/// </summary>
		private Settings.Account pAccountUnderEdit; 
		/// <summary>
		/// True only from a list selection until the next Save or Cancel.
		/// </summary>
		private bool IsEditMode = false;

		/// <summary> 
		/// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public ConfigAccounts()
		{
			InitializeComponent();
		}
		public Home ParentForm
		{
			set
			{
				pParentForm = value; // Instance of Home is the parent
			}
		}
		private void ConfigAccounts_Load(object sender, System.EventArgs e)
		{
			FnBag.LoadAccounts(this.lstAccounts,false);
		} 
		private void cmdAdd_Click(object sender, System.EventArgs e)
		{
			// The default button is Cancel. Yes browses for an existing file and No asks for a new
			// file name. Either way the text boxes are cleared first, only the path is filled, and
			// the user types the name.
			DialogResult result = MessageBox.Show("Do you wish to open an existing file?", "Cents2Sense", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
			string strFileName = string.Empty;
			switch (result)
			{
				case DialogResult.Cancel:
					break;
				case DialogResult.Yes:
					this.txtName.Text = "";
					this.txtFileName.Text = "";

					//Define the filter criteria - by CSV files
					//Open the common dialog box to get the file name
					this.dlgAccountFile.Filter = "Comma Seperated values (*.csv)|*.csv|All files (*.*)|*.*";
					//Retrieve the chosen file name from the common dialog box, unless it was cancelled
					if (this.dlgAccountFile.ShowDialog() == DialogResult.OK)
						strFileName = this.dlgAccountFile.FileName;

					// A cancelled dialog leaves strFileName empty, so the panel stays hidden and
					// nothing else changes.
					if(strFileName.Length > 0)
					{
						this.txtFileName.Text = strFileName;
						PanelOn();
					}
					break;
				case DialogResult.No:
					this.txtName.Text = "";
					this.txtFileName.Text = "";

					//Define the filter criteria - by CSV files
					//Open the common dialog box to get the file name
					this.dlgAccountFileNew.Filter = "Comma Seperated values (*.csv)|*.csv|All files (*.*)|*.*";
					//Retrieve the chosen file name from the common dialog box, unless it was cancelled
					if (this.dlgAccountFileNew.ShowDialog() == DialogResult.OK)
						strFileName = this.dlgAccountFileNew.FileName;
					if(strFileName.Length > 0)
					{
						this.txtFileName.Text = strFileName;
						PanelOn();
					}
					break;
			}
		}

		private void cmdDelete_Click(object sender, System.EventArgs e)
		{
			if (this.lstAccounts.SelectedItem != null)
			{
				// Matches the selected text against account names; if two accounts share a name,
				// the first one in the list is removed.
				foreach (Settings.Account account in this.pAccountList)
				{
					if (this.lstAccounts.SelectedItem.ToString() == account.Name)
					{
						this.pAccountList.Remove(account);
						Settings.SetAccounts(pAccountList);
						Settings.WriteSettingsFile();
                        FnBag.LoadAccounts(this.lstAccounts, false);
                        // Leaving the loop right after Remove keeps the foreach from moving on
                        // over a changed ArrayList, whose enumerator would throw.
                        break;
					}
				}
			}
		}

		// Turn Panel ON
		private void PanelOn()
		{
			// Shows the edit fields and the color swatches and puts Cancel where Add and Delete
			// were; the soft input panel is turned on for typing.
			cmdAdd.Visible = false;
			cmdDelete.Visible = false;
			cmdCancel.Visible = true;
			sip.Enabled = true;
			lblName.Visible = true;
			txtName.Visible = true;
			lblFilename.Visible = true;
			txtFileName.Visible = true;
            chkPreview.Visible = true;
			cmdSave.Visible = true;
			cmdColor.Visible = true;
			lblColor.Visible = true;
			lblColor2.Visible = true;
		}

		// Turn Panel OFF
		private void PanelOff()
		{
			// Exact reverse of PanelOn; the two lists of controls must stay in step.
			cmdAdd.Visible = true;
			cmdDelete.Visible = true;
			cmdCancel.Visible = false;
			sip.Enabled = false;
			lblName.Visible = false;
			txtName.Visible = false;
			lblFilename.Visible = false;
			txtFileName.Visible = false;
            chkPreview.Visible = false;
			cmdSave.Visible = false;
			cmdColor.Visible = false;
			lblColor.Visible = false;
			lblColor2.Visible = false;
		}

		private void MnuDone_Click(object sender, System.EventArgs e)
		{
			// Home reloads before this form closes, so it picks up any saved changes.
			this.pParentForm.ReloadAccounts();
			this.Close();
			sip.Enabled = false;
		}

		private void cmdSave_Click(object sender, System.EventArgs e)
		{
			// The name is checked before the file name, so only one message shows per click.
			if (this.txtName.Text.Trim().Length < 1)
				FnBag.DisplayMessage("You didn't enter an Account Name");
			else 
			{
				if (this.txtFileName.Text.Trim().Length < 1)
					FnBag.DisplayMessage("You didn't enter an Account file name.");
				else 
				{
					// Create a new account
					Settings.Account account;
					account = new Settings.Account();

					// Remove the account before add if editing
					if (IsEditMode) 
					{
						// Example: editing "Cash" into "Wallet" removes that same object,
						// overwrites its fields, then appends it, so it moves to the end of
						// pAccountList.
						account = pAccountUnderEdit;
						pAccountList.Remove(account);
					}

					account.Name = this.txtName.Text.Trim();
					// The file path is stored as typed, with no trim, unlike the name.
					account.Filename = this.txtFileName.Text;
                    account.PreviewBalance = this.chkPreview.Checked;
                    // The color saved is whatever the swatch label lblColor2 currently shows.
                    account.BackgroundColor = FnBag.ColorToHex(this.lblColor2.BackColor);
					pAccountList.Add(account);
					Settings.SetAccounts(pAccountList);
					Settings.WriteSettingsFile();
                    FnBag.LoadAccounts(this.lstAccounts,false);
                    // Hides the panel and leaves edit mode only after the list has been written
                    // and reloaded.
                    PanelOff();
                    this.sip.Enabled = false;
                    this.IsEditMode = false;
				}
			}
		}

		private void cmdColor_Click(object sender, System.EventArgs e)
		{
			sip.Enabled = false;
			ColorChooser cc = new ColorChooser();
			// The chooser starts at the swatch's color. Its Value is read back whatever way the
			// dialog closed, and the input panel stays off while the dialog is open.
			cc.Value = FnBag.ColorToHex(this.lblColor2.BackColor);
			cc.ShowDialog();

			this.lblColor2.BackColor = FnBag.HexStringToColor(cc.Value);
			sip.Enabled = true;

		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			PanelOff();
			// A cancelled edit must not leave the next Add saving over the account that was selected.
			this.IsEditMode = false;
		}

		private void lstAccounts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PanelOn();
			if (this.lstAccounts.SelectedItem != null)
			{
				foreach (Settings.Account account in this.pAccountList)
				{
					if (this.lstAccounts.SelectedItem.ToString() == account.Name)
					{
						PanelOn();
						this.txtName.Text = account.Name;
						this.txtFileName.Text =  account.Filename;
                        this.chkPreview.Checked = account.PreviewBalance;
                        // Loads the stored hex color into the swatch, so Save writes it back
                        // unchanged unless Color is used.
                        this.lblColor2.BackColor = FnBag.HexStringToColor(account.BackgroundColor);
                        this.pAccountUnderEdit = account;
						this.IsEditMode = true;
						break;
					}
				}
			}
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
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.MnuDone = new System.Windows.Forms.MenuItem();
            this.lstAccounts = new System.Windows.Forms.ListBox();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblFilename = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.chkPreview = new System.Windows.Forms.CheckBox();
            this.sip = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.dlgAccountFileNew = new System.Windows.Forms.SaveFileDialog();
            this.dlgAccountFile = new System.Windows.Forms.OpenFileDialog();
            this.cmdColor = new System.Windows.Forms.Button();
            this.lblTextColor = new System.Windows.Forms.Label();
            this.lblColor2 = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.MnuDone);
            // 
            // MnuDone
            // 
            this.MnuDone.Text = "Done";
            this.MnuDone.Click += new System.EventHandler(this.MnuDone_Click);
            // 
            // lstAccounts
            // 
            this.lstAccounts.Location = new System.Drawing.Point(3, 3);
            this.lstAccounts.Name = "lstAccounts";
            this.lstAccounts.Size = new System.Drawing.Size(171, 58);
            this.lstAccounts.TabIndex = 5;
            this.lstAccounts.SelectedIndexChanged += new System.EventHandler(this.lstAccounts_SelectedIndexChanged);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Location = new System.Drawing.Point(180, 3);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(57, 24);
            this.cmdAdd.TabIndex = 6;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(180, 37);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(57, 24);
            this.cmdDelete.TabIndex = 7;
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(4, 68);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 20);
            this.lblName.Text = "Account Name:";
            this.lblName.Visible = false;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(4, 84);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(107, 21);
            this.txtName.TabIndex = 10;
            this.txtName.Visible = false;
            // 
            // lblFilename
            // 
            this.lblFilename.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblFilename.Location = new System.Drawing.Point(4, 108);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(100, 20);
            this.lblFilename.Text = "File Name";
            this.lblFilename.Visible = false;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(4, 124);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(134, 21);
            this.txtFileName.TabIndex = 13;
            this.txtFileName.Visible = false;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(180, 84);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(57, 24);
            this.cmdSave.TabIndex = 16;
            this.cmdSave.Text = "Save";
            this.cmdSave.Visible = false;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // chkPreview
            // 
            this.chkPreview.Location = new System.Drawing.Point(1, 151);
            this.chkPreview.Name = "chkPreview";
            this.chkPreview.Size = new System.Drawing.Size(216, 20);
            this.chkPreview.TabIndex = 17;
            this.chkPreview.Text = "Preview Bal in account selection";
            this.chkPreview.Visible = false;
            // 
            // dlgAccountFile
            // 
            this.dlgAccountFile.InitialDirectory = "\\";
            // 
            // cmdColor
            // 
            this.cmdColor.Location = new System.Drawing.Point(117, 84);
            this.cmdColor.Name = "cmdColor";
            this.cmdColor.Size = new System.Drawing.Size(57, 24);
            this.cmdColor.TabIndex = 25;
            this.cmdColor.Text = "Color";
            this.cmdColor.Visible = false;
            this.cmdColor.Click += new System.EventHandler(this.cmdColor_Click);
            // 
            // lblTextColor
            // 
            this.lblTextColor.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblTextColor.Location = new System.Drawing.Point(117, 68);
            this.lblTextColor.Name = "lblTextColor";
            this.lblTextColor.Size = new System.Drawing.Size(83, 20);
            this.lblTextColor.Text = "Back:";
            this.lblTextColor.Visible = false;
            // 
            // lblColor2
            // 
            this.lblColor2.BackColor = System.Drawing.Color.PaleTurquoise;
            this.lblColor2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblColor2.ForeColor = System.Drawing.Color.Black;
            this.lblColor2.Location = new System.Drawing.Point(144, 127);
            this.lblColor2.Name = "lblColor2";
            this.lblColor2.Size = new System.Drawing.Size(91, 15);
            this.lblColor2.Text = "12/31/09 c Test";
            this.lblColor2.Visible = false;
            // 
            // lblColor
            // 
            this.lblColor.BackColor = System.Drawing.Color.Beige;
            this.lblColor.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblColor.ForeColor = System.Drawing.Color.Black;
            this.lblColor.Location = new System.Drawing.Point(144, 112);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(91, 15);
            this.lblColor.Text = "12/31/09 c Test";
            this.lblColor.Visible = false;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(180, 18);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(57, 24);
            this.cmdCancel.TabIndex = 29;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Visible = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // ConfigAccounts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.lblColor2);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.cmdColor);
            this.Controls.Add(this.chkPreview);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblFilename);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.lstAccounts);
            this.Controls.Add(this.lblTextColor);
            this.Menu = this.mainMenu1;
            this.Name = "ConfigAccounts";
            this.Text = "Cents2Sense";
            this.Load += new System.EventHandler(this.ConfigAccounts_Load);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
