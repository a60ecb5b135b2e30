using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cents2Sense
{
	/// <summary>
	/// The main form: the accounts kept in the settings, with their balances where an account
	/// previews it. Open shows the selected account in a Display and hides this form until the
	/// account is closed.
	/// </summary>
	public class Home : System.Windows.Forms.Form
	{
		private MainMenu mainMenu1;
		private ListBox lstAccounts;
		/// <summary>
		/// Read by Display when it loads an account and when it writes one.
		/// </summary>
		public MenuItem mnuOptionGotoToday;
		public MenuItem mnuOptionBackupFiles;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Home()
		{
			InitializeComponent();
		}

		private void Home_Load(object sender, System.EventArgs e)
		{
			this.mnuOptionGotoToday.Checked = Settings.GetSetting("GotoToday") != null && Settings.GetSetting("GotoToday").ToLower() == "true";
			this.mnuOptionBackupFiles.Checked = Settings.GetSetting("BackupFiles") != null && Settings.GetSetting("BackupFiles").ToLower() == "true";
			ReloadAccounts();
		}

		public void ReloadAccounts()
		{
			FnBag.LoadAccounts(this.lstAccounts, true);
		}

		private void mnuOpen_Click(object sender, System.EventArgs e)
		{
			// The item's text may carry the balance, so the account is found by its index.
			if (this.lstAccounts.SelectedIndex < 0) return;
			Display display = new Display((Settings.Account)Settings.GetAccounts()[this.lstAccounts.SelectedIndex]);
			display.ParentForm = this;
			display.Show();
			this.Visible = false;
		}

		private void mnuAccounts_Click(object sender, System.EventArgs e)
		{
			ConfigAccounts config = new ConfigAccounts();
			config.ParentForm = this;
			config.ShowDialog();
		}

		private void mnuQuickEntry_Click(object sender, System.EventArgs e)
		{
			new ConfigQuickEntry().ShowDialog();
		}

		private void mnuOptionGotoToday_Click(object sender, System.EventArgs e)
		{
			this.mnuOptionGotoToday.Checked = !this.mnuOptionGotoToday.Checked;
			Settings.SetSetting("GotoToday", this.mnuOptionGotoToday.Checked.ToString());
			Settings.WriteSettingsFile();
		}

		private void mnuOptionBackupFiles_Click(object sender, System.EventArgs e)
		{
			this.mnuOptionBackupFiles.Checked = !this.mnuOptionBackupFiles.Checked;
			Settings.SetSetting("BackupFiles", this.mnuOptionBackupFiles.Checked.ToString());
			Settings.WriteSettingsFile();
		}

		/// <summary>
		/// The key is written beside the program, then checked against the owner's name.
		/// </summary>
		private void mnuRegister_Click(object sender, System.EventArgs e)
		{
			GenericDialog gd = new GenericDialog(GenericDialog.DialogMode.Imputbox, "Enter your product key");
			gd.ShowDialog();
			if (gd.Result == GenericDialog.ButtonReturn.Ok)
			{
				if (!FnBag.IsNumeric(gd.InputText))
					FnBag.DisplayMessage("A product key has only digits.");
				else
				{
					FnBag.WriteProductKey(gd.InputText);
					FnBag.DisplayMessage(FnBag.IsRegistered() ? "Thank you for registering." : "That product key is not valid.");
				}
			}
			gd.Close();
		}

		private void mnuExit_Click(object sender, System.EventArgs e)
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
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.lstAccounts = new System.Windows.Forms.ListBox();
			this.mnuOptionGotoToday = new System.Windows.Forms.MenuItem();
			this.mnuOptionBackupFiles = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem itemOpen = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem menuMenu = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem menuAccounts = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem menuQuickEntry = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem menuRegister = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem menuExit = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(itemOpen);
			this.mainMenu1.MenuItems.Add(menuMenu);
			// 
			// itemOpen
			// 
			itemOpen.Text = "Open";
			itemOpen.Click += new System.EventHandler(this.mnuOpen_Click);
			// 
			// menuMenu
			// 
			menuMenu.MenuItems.Add(menuAccounts);
			menuMenu.MenuItems.Add(menuQuickEntry);
			menuMenu.MenuItems.Add(this.mnuOptionGotoToday);
			menuMenu.MenuItems.Add(this.mnuOptionBackupFiles);
			menuMenu.MenuItems.Add(menuRegister);
			menuMenu.MenuItems.Add(menuExit);
			menuMenu.Text = "Menu";
			// 
			// menuAccounts
			// 
			menuAccounts.Text = "Accounts";
			menuAccounts.Click += new System.EventHandler(this.mnuAccounts_Click);
			// 
			// menuQuickEntry
			// 
			menuQuickEntry.Text = "Quick Entry";
			menuQuickEntry.Click += new System.EventHandler(this.mnuQuickEntry_Click);
			// 
			// mnuOptionGotoToday
			// 
			this.mnuOptionGotoToday.Text = "Goto Today";
			this.mnuOptionGotoToday.Click += new System.EventHandler(this.mnuOptionGotoToday_Click);
			// 
			// mnuOptionBackupFiles
			// 
			this.mnuOptionBackupFiles.Text = "Backup Files";
			this.mnuOptionBackupFiles.Click += new System.EventHandler(this.mnuOptionBackupFiles_Click);
			// 
			// menuRegister
			// 
			menuRegister.Text = "Register";
			menuRegister.Click += new System.EventHandler(this.mnuRegister_Click);
			// 
			// menuExit
			// 
			menuExit.Text = "Exit";
			menuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// lstAccounts
			// 
			this.lstAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstAccounts.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lstAccounts.Location = new System.Drawing.Point(0, 0);
			this.lstAccounts.Name = "lstAccounts";
			this.lstAccounts.Size = new System.Drawing.Size(240, 268);
			this.lstAccounts.TabIndex = 0;
			// 
			// Home
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Teal;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lstAccounts);
			this.Menu = this.mainMenu1;
			this.Name = "Home";
			this.Text = "Cents2Sense";
			this.Load += new System.EventHandler(this.Home_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
