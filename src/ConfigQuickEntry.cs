/*
 * Lets the user choose the transaction state used for all quick entries. The constructor builds
 * StatesDict, mapping state name to value, and lists the names after a blank first entry. It then
 * selects the name whose value equals the DefaultQuickEntryTS setting. Save turns the chosen name
 * back into its value with FnBag.GetSelectedValueFromHash, stores it under that key and writes the
 * settings file; Cancel just closes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
namespace Cents2Sense
{
    /// <summary>
    /// Summary description for ConfigQuickEntry.
    /// </summary>
    public class ConfigQuickEntry : System.Windows.Forms.Form
    {
        private MainMenu mainMenu1;
        private ComboBox cboTransactionState;
        private Label label4;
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
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Keys are the names shown in the combo box and values are what gets saved; Hashtable.Add
        /// throws if two states share a name.
        /// </summary>
        Hashtable StatesDict = new Hashtable();
		#region Windows Form Designer generated code
		public ConfigQuickEntry()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            ArrayList states = Settings.GetTransactionStates();
            foreach (Settings.TransactionState state in states)
            {
                this.StatesDict.Add(state.Name, state.Value);
                this.cboTransactionState.Items.Add(state.Name);
            }
            // The blank entry goes in at index 0, ahead of every state name.
            this.cboTransactionState.Items.Insert(0,"");
            // The saved state is shown chosen, so a Save without a change keeps it.
            foreach (DictionaryEntry entry in this.StatesDict)
                if (entry.Value.ToString() == Settings.GetSetting("DefaultQuickEntryTS"))
                    this.cboTransactionState.SelectedItem = entry.Key;
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.cboTransactionState = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.MenuItem menuItem3 = new System.Windows.Forms.MenuItem();
            System.Windows.Forms.MenuItem menuItem4 = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(menuItem3);
            this.mainMenu1.MenuItems.Add(menuItem4);
            // 
            // cboTransactionState
            // 
            this.cboTransactionState.Location = new System.Drawing.Point(14, 60);
            this.cboTransactionState.Name = "cboTransactionState";
            this.cboTransactionState.Size = new System.Drawing.Size(160, 22);
            this.cboTransactionState.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(3, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(206, 40);
            this.label4.Text = "Choose the Transaction State used for all QuickEntries.";
            // 
            // menuItem3
            // 
            menuItem3.Text = "Cancel";
            menuItem3.Click += new System.EventHandler(this.mnuCancel_Click);
            // 
            // menuItem4
            // 
            menuItem4.Text = "Save";
            menuItem4.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // ConfigQuickEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.cboTransactionState);
            this.Controls.Add(this.label4);
            this.Menu = this.mainMenu1;
            this.Name = "ConfigQuickEntry";
            this.Text = "Cents2Sense";
            this.ResumeLayout(false);

        }
		#endregion

        private void mnuCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void mnuSave_Click(object sender, System.EventArgs e)
        {
            string state = FnBag.GetSelectedValueFromHash(this.StatesDict, this.cboTransactionState);
            // The value stored is the one mapped from the selected name, not the name itself.
            Settings.SetSetting("DefaultQuickEntryTS", state);
            Settings.WriteSettingsFile();
            Close();    
        }

    }

}
