/*
 * Shows one account's register in a MoneyGrid whose rows are tab-separated strings, and lets the
 * user add, edit, delete, re-state, sort, search and summarize them. On load the grid is filled
 * from the account's CSV file. Changes made through SetItem or FullSort set a dirty flag, which
 * WriteCSV clears after saving, with a backup first when that option is on. Delete and
 * transaction-state changes save at once, while other pending changes are saved when Close is
 * chosen. Search and the three reports build new row lists in the same layout, pass them to a
 * FilterResults form and hide this form.
 */
using System; 
using System.Collections; 
using System.Collections.Generic; 
using System.Drawing; 
using System.Windows.Forms; 

namespace Cents2Sense            
{
	public class Display : System.Windows.Forms.Form
	{
        /// <summary>
        /// The account whose file is loaded and written; its Name, Filename and BackgroundColor
        /// feed the title, the file path and the grid colour.
        /// </summary>
        Cents2Sense.Settings.Account mCurrentAccount;
        /// <summary>
        /// Holds the register rows as tab-separated strings; every handler below splits them on tab
        /// and indexes fields through the FnBag column constants.
        /// </summary>
        MoneyGrid box = new MoneyGrid();
        /// <summary>
        /// Must be set before the form loads, because LoadFile, WriteCSV and Close read the
        /// parent's option menu items and call back into it.
        /// </summary>
        private Home mParentForm = null;
        /// <summary>
        /// this will make us write out the file when window is closed. this is to prevent saving when we have shown a filtered list
        /// I know this is hacky, but I cant think of a better way
        /// </summary>
        private bool mNeedToWriteFileBackOnClose = false;
        #region WindowsFormDesigner
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem mnuAction;
        private System.Windows.Forms.MenuItem mnuEdit;
        private System.Windows.Forms.MenuItem mnuDelete;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuItem mnuTransactionState;
        private Label lblTitle;
        private Label lblBalance;
        private MenuItem mnuGraph;
        #endregion

        public Display(Settings.Account acc)
        {
            InitializeComponent();
            mCurrentAccount = acc;
        }

        private void Display_Load(object sender, System.EventArgs e)
        {
            // A form shown at its designed size gets no Resize, so the grid is sized here first.
            Display_Resize(sender, e);
            // A missing setting, or any value other than "true" in any case, unchecks Graph
            // Balances and overrides the designer's checked default.
            mnuGraph.Checked = Settings.GetSetting("GraphAccount") != null && Settings.GetSetting("GraphAccount").ToLower() == "true";
            box.GraphAccount = mnuGraph.Checked;
            lblTitle.Text = mCurrentAccount.Name;
            // The menu is built after the file loads. Each entry's text is "Value-Name", and
            // mnuTransactionStateChange reads back the first character of that text.
            LoadFile(FnBag.TranslatedFilename(mCurrentAccount.Filename));
            ArrayList tStates = Cents2Sense.Settings.GetTransactionStates();

            MenuItem itemToClear = new MenuItem();
            itemToClear.Text = "<Clear>";
            itemToClear.Click += new System.EventHandler(this.mnuTransactionStateChange);
            // "<Clear>" comes first and blanks the state field instead of setting one.
            this.mnuTransactionState.MenuItems.Add(itemToClear);

            foreach (Cents2Sense.Settings.TransactionState state in tStates)
            {
                MenuItem item = new MenuItem();
                item.Text = state.Value + "-" + state.Name;
                item.Click += new System.EventHandler(this.mnuTransactionStateChange); 
                this.mnuTransactionState.MenuItems.Add(item);
            }
        }

        private void mnuTransactionStateChange(object sender, System.EventArgs e)
        {
            // Acts on the selected grid row and rewrites only its transaction-state field.
            int I = box.SelectedIndex;
            // An empty register has no row to set.
            if (I < 0) return;
            object O = box.Items[I];

            MenuItem item = (MenuItem)sender;

            // With a state whose Value is "R" and Name "Reconciled", the item text is
            // "R-Reconciled" and "R" is stored, so only the first character of a state value is
            // kept.
            string[] Fields = O.ToString().Split('\t');
            if(!item.Text.Contains("<Clear>"))  Fields[FnBag.ACCOUNTTransactionState] = item.Text.Substring(0,1); else Fields[FnBag.ACCOUNTTransactionState] = "";

            // The row is rejoined with tabs and saved straight away, so the dirty flag is cleared
            // here rather than left for Close.
            box.Items[I] = string.Join("\t", Fields);
            WriteCSV();
            RefreshGrid();
            UpdateTotalsOnTitle();
        }
        #region Public Propertys & Methods
		public Home ParentForm
		{
            get { return this.mParentForm; }
            set { this.mParentForm = value; }
		}

        /// <summary>
        /// Replaces the grid contents with the file's rows, attaches the grid to this form and
        /// updates the balance label.
        /// </summary>
        public void LoadFile(string Filename)
        {
            this.box.Clear();
            this.LoadCSVIntoGrid(Filename);
            this.box.ItemSelected += new MoneyGrid.ItemSelectedEventHandler(RowClicked);
            this.box.Parent = this;
            this.box.AccountBackColor = this.mCurrentAccount.BackgroundColor;
            // When the parent's Go-to-Today option is on, the row nearest today is selected;
            // otherwise the current selection is scrolled into view.
            if(mParentForm.mnuOptionGotoToday.Checked)   this.box.SelectedIndex = FnBag.GetClosestIndexToToday(this.box.Items);
            this.box.EnsureVisible(this.box.SelectedIndex);
            UpdateTotalsOnTitle();            
        }

        public void RefreshGrid()
        {
            this.box.Refresh();
        }

        public void LoadCSVIntoGrid(string Filename)
        {
            this.box.Items = FnBag.LoadCSVIntoArrayList(Filename);
        }

        public void WriteCSV()
        {
            // The status window stays open through the optional backup and the write, and its
            // message changes between the two steps.
            Status NewStatus = new Status("Writing...");
            if (this.mParentForm.mnuOptionBackupFiles.Checked)
            {
                NewStatus.message = "Making Backup...";
                // The backup is made before the write, so it holds the file as it was before this
                // save.
                FnBag.MakeBackup(FnBag.TranslatedFilename(this.mCurrentAccount.Filename));
            }
            NewStatus.message = "Writing...";
            FnBag.WriteCSV(FnBag.TranslatedFilename(this.mCurrentAccount.Filename), this.box.Items);
            // The file now matches the grid, so Close has nothing pending to write.
            this.mNeedToWriteFileBackOnClose = false;
            NewStatus.Close();
            
        }

        public void FullSort()
        {
            Status status = new Status("Sorting Transactions..");
            box.FullSort();
            // Sorting only changes rows in memory, so the flag makes Close write the new order.
            this.mNeedToWriteFileBackOnClose = true;
            UpdateTotalsOnTitle();
            status.Close();
        }

        /// <summary>
        /// Index is the row position; the Value ",,,DELETE,,," removes that row instead of storing
        /// text. Removal is skipped when Index is past the end.
        /// </summary>
        public void SetItem(int Index, string Value)
        {
            this.mNeedToWriteFileBackOnClose = true;
            if (Value.StartsWith(",,,DELETE,,,"))
            {
                if(Index < this.box.Items.Count)  this.box.Items.RemoveAt(Index);
            }
            else
            {
                //if Item index does not exist add it to end of array
                if(Index > this.box.Items.Count) this.box.Items.Add(Value);
                else this.box.Items[Index] = Value; 
            }
        }
        #endregion
        #region event handlers
        /// <summary>
        /// The grid starts below the title label and fills the rest of the client area; for
        /// example, at 240x268 with a 14-pixel label it gets 240x254 at y=14.
        /// </summary>
        private void Display_Resize(object sender, System.EventArgs e)
        {
            //Set the Datagrid to fit the form
            this.box.Bounds = new System.Drawing.Rectangle(0, this.lblTitle.Height, this.ClientSize.Width, this.ClientSize.Height - this.lblTitle.Height);
        }

        private void RowClicked(string[] RowData, int SelectedIndex)
        {
            // Edit and Delete start disabled and are enabled on the first row selection, so they
            // have a selected row to act on until every row is deleted.
            this.mnuEdit.Enabled = true;
            this.mnuDelete.Enabled = true;
        }
        #endregion
        #region Menu Items
        private void mnuClose_Click(object sender, System.EventArgs e)
        {
            // The parent is shown again, and pending changes are written before ReloadAccounts so
            // the reload runs after this account's file is saved.
            mParentForm.Visible = true;
            if (this.mNeedToWriteFileBackOnClose) WriteCSV(); //we need to save it if we have deleted a transaction.
            this.Close();
            Status NewStatus = new Status("Reloading Accounts...");
            this.mParentForm.ReloadAccounts();
            NewStatus.Close();
        }

        private void mnuEdit_Click(object sender, System.EventArgs e)
        {
            // ItemEdit receives this form, the row's index and its raw tab-separated text, and is
            // shown modally.
            int I = this.box.SelectedIndex;
            // Every row may have been deleted since Edit was enabled.
            if (I < 0) return;
            object O = this.box.Items[I];
            ItemEdit itemData = new ItemEdit();
            itemData.ParentForm = this;
            itemData.ItemData(I, O.ToString());
            itemData.ShowDialog();
        }

        private void mnuAdd_Click(object sender, System.EventArgs e)
        {
            // Count + 1 is past the end, so SetItem appends the row; for example, with 5 rows the
            // index is 6, and 6 > 5 chooses Add.
            int I = this.box.Items.Count + 1;
            // A new row starts with today's date in the first field, two empty fields and "-" in
            // the fourth.
            string strEntry = DateTime.Now.ToShortDateString() + "\t\t\t-";
            ItemEdit itemData = new ItemEdit();
            itemData.ParentForm = this;
            itemData.ItemData(I, strEntry);
            itemData.ShowDialog();
        }

        private void mnuDelete_Click(object sender, System.EventArgs e)
        {
            // Every row may have been deleted since Delete was enabled.
            if (this.box.SelectedIndex < 0) return;
            string O = this.box.Items[this.box.SelectedIndex].ToString();
            string[] Fields = O.Split('\t');
            //get the desc from CSV
            string desc = string.Empty;
            string catvalue = string.Empty;
            // The prompt shows the description without its category part.
            FnBag.SplitDescriptionAndCategory(Fields[FnBag.ACCOUNTDescription], ref desc, ref catvalue);
            GenericDialog ReallyDelete = new GenericDialog(GenericDialog.DialogMode.OkCancel, "Delete '" + desc + "' Are you sure?");
            ReallyDelete.ShowDialog();
            if (ReallyDelete.Result == GenericDialog.ButtonReturn.Ok)
            {
                int I = this.box.SelectedIndex;
                string V = ",,,DELETE,,,";
                // The row is removed, the rest are re-sorted, and the file is written at once.
                // WriteCSV also clears the flag that FullSort just set.
                this.SetItem(I, V);
                this.FullSort();
                this.WriteCSV();
                this.box.Refresh();
                UpdateTotalsOnTitle();
            }
            ReallyDelete.Close();
        }

        private void mnuSort_Click(object sender, System.EventArgs e)
        {
            this.FullSort();
            UpdateTotalsOnTitle();
        }

        private void UpdateTotalsOnTitle()
        {
            this.lblBalance.Text = FnBag.GetCurrentTotal(box.Items);
        }

        private void mnuSearch_Click(object sender, EventArgs e)
        {
            // An empty search string or Cancel does nothing.
            GenericDialog gd = new GenericDialog(GenericDialog.DialogMode.Imputbox, "Enter search string");
            gd.ShowDialog();
            if (gd.Result == GenericDialog.ButtonReturn.Ok && gd.InputText.Length > 0)
            {
                FilterResults results = new FilterResults();
                results.ParentForm = this;
                ArrayList foundItems = new ArrayList();
                foreach (string item in this.box.Items)
                {
                    string[] Fields = item.Split('\t');
                    // The match is case-insensitive and searches only the description field.
                    if (Fields[FnBag.ACCOUNTDescription].ToLower().Contains(gd.InputText.ToLower()))
                        foundItems.Add(item);
                }
                if (foundItems.Count > 0)
                {
                    results.LoadFile(foundItems);
                    results.Show();
                    // This form is hidden while the results form is open; when nothing matches, a
                    // message is shown instead.
                    this.Visible = false;
                }
                else FnBag.DisplayMessage("Search criteria not found");
            }

            gd.Close();
        }

        private void mnuAddBulk_Click(object sender, System.EventArgs e)
        {
            AddBulk form = new AddBulk();
            form.ParentForm = this;
            form.Show();
        }

        private void mnuGraph_Click(object sender, System.EventArgs e)
        {
            this.mnuGraph.Checked = !this.mnuGraph.Checked;
            // The choice is saved to the settings file at once, so the next register opened uses
            // it.
            Settings.SetSetting("GraphAccount", this.mnuGraph.Checked.ToString());
            this.box.GraphAccount = this.mnuGraph.Checked;
            Settings.WriteSettingsFile();
        }

        private void mnuAccountSummary_Click(object sender, EventArgs e)
        {
            Status status = new Status("Processing...");
            FilterResults results = new FilterResults();
            results.ParentForm = this;

            ArrayList items = new ArrayList();
            // Maps each configured state Value to its Name, for the labels of the summary lines.
            Dictionary<string, string> transStates = new Dictionary<string, string>();
            ArrayList e2sTransactionStates = Settings.GetTransactionStates();
            foreach (Settings.TransactionState state in e2sTransactionStates)
                transStates.Add(state.Value,state.Name);

            Dictionary<string, decimal> stateTotals = new Dictionary<string, decimal>();
            string itemText;
            string[] Fields;
            decimal amount;
            // Sums amounts by transaction-state field. Rows with states "R" of 10 and -4 and an
            // empty state of 5 give R=6 and ""=5. A non-numeric amount makes Convert.ToDecimal
            // throw.
            foreach (object item in box.Items)
            {
                itemText = (string)item;
                Fields = itemText.Split('\t');
                if (stateTotals.ContainsKey(Fields[FnBag.ACCOUNTTransactionState]))
                {
                    amount = stateTotals[Fields[FnBag.ACCOUNTTransactionState]];
                    amount += Convert.ToDecimal(Fields[FnBag.ACCOUNTAmount]);
                    stateTotals[Fields[FnBag.ACCOUNTTransactionState]] = amount;
                }
                else stateTotals[Fields[FnBag.ACCOUNTTransactionState]] = Convert.ToDecimal(Fields[FnBag.ACCOUNTAmount]);
            }
            string line;
            string transStatusName;
            foreach (string stateValue in stateTotals.Keys)
            {
                amount = stateTotals[stateValue];
                if (stateTotals.ContainsKey(stateValue) && stateValue != string.Empty)
                {
                    // A state value that is still used in the file but no longer configured is
                    // labelled with its raw value.
                    transStatusName = "!!DELETED!! '" + stateValue + "'";
                    if (transStates.ContainsKey(stateValue))
                        transStatusName = transStates[stateValue];
                    // Summary lines use the register layout, with today's date, an empty field,
                    // the label in the description position and the total in the amount position,
                    // so FilterResults can show them like rows.
                    line = DateTime.Now.ToShortDateString() + 
                        "\t" + 
                        "\t"  + 
                        transStatusName + 
                        "\t"  + 
                        amount;
                }
                else
                {
                    // The empty state gets the "un-classified" label.
                    line = DateTime.Now.ToShortDateString() +
                        "\t\t" +
                            "un-classified \t" +
                                amount;         
                }
                items.Add(line);
            }
            
            if (items.Count > 0)
            {
                // CalcTotals runs on the summary lines before they are shown.
                items = FnBag.CalcTotals(items);
                results.LoadFile(items);
                results.Show();
                this.Visible = false;
            }
            status.Close();
        }

        private void AddToCategory(ArrayList al, string transactionState, decimal amount)
        {
            string[] Fields;
            decimal totf;
            foreach (string entry in al)
            {
                Fields = entry.Split('\t');
                if (Fields[FnBag.ACCOUNTTransactionState].ToLower() == transactionState)
                {
                    totf = Convert.ToDecimal(Fields[FnBag.ACCOUNTAmount]);
                    totf += amount;
                }
            }
        }

        private void mnuReportCategory_Click(object sender, EventArgs e)
        {
            Status status = new Status("Processing...");
            FilterResults results = new FilterResults();
            results.ParentForm = this;

            // Totals are grouped by the category part of the trimmed description; rows with the
            // same category value add into one entry.
            Dictionary<string, decimal> catList = new Dictionary<string, decimal>();
            string item;
            string[] Fields;
            string desc, catvalue;
            decimal amount;

            foreach (object lineItem in box.Items)
            {
                item = (string)lineItem;
                Fields = item.Split('\t');
                desc = string.Empty;
                catvalue = string.Empty;
                FnBag.SplitDescriptionAndCategory(Fields[FnBag.ACCOUNTDescription].Trim(), ref desc, ref catvalue);
                if (catList.ContainsKey(catvalue))
                {
                    amount = catList[catvalue];
                    amount += Convert.ToDecimal(Fields[FnBag.ACCOUNTAmount]);
                    catList[catvalue] = amount;
                }
                else catList[catvalue] = Convert.ToDecimal(Fields[FnBag.ACCOUNTAmount]);
            }
            ArrayList items = new ArrayList();
            foreach (string catNumber in catList.Keys)
            {
                item = DateTime.Now.ToShortDateString() +
                    "\t\t" +
                    FnBag.GetNameFromCategoryValue(catNumber) +
                    "\t" +
                    catList[catNumber]; 
                items.Add(item);

            }

            if (items.Count > 0)
            {
                // IsortDescription compares the description field, which here holds the category
                // name, ignoring case.
                items.Sort(new IsortDescription());
                items = FnBag.CalcTotals(items);
                results.LoadFile(items);
                results.Show();
                this.Visible = false;
            }
            status.Close();
        }           

        private void mnuReportPayeeGrouping_Click(object sender, EventArgs e)
        {
            Status status = new Status("Processing...");
            FilterResults results = new FilterResults();
            results.ParentForm = this;

            // Groups by the whole trimmed description text, so the same payee with a different
            // category text forms its own group.
            Dictionary<string, decimal> payeesList = new Dictionary<string, decimal>();
            string item;
            string[] Fields;
            string payeeName;
            decimal amount;
            foreach (object lineItem in box.Items)
            {
                item = (string)lineItem;
                Fields = item.Split('\t');
                payeeName = Fields[FnBag.ACCOUNTDescription].Trim();
                if (payeesList.ContainsKey(payeeName))
                {
                    amount = payeesList[payeeName];
                    amount += Convert.ToDecimal(Fields[FnBag.ACCOUNTAmount]);
                    payeesList[payeeName] = amount;
                }
                else payeesList[payeeName] = Convert.ToDecimal(Fields[FnBag.ACCOUNTAmount]);
            }
            ArrayList items = new ArrayList();
            foreach (string payee in payeesList.Keys)
            {
                item = DateTime.Now.ToShortDateString() +
                    "\t\t" +
                    payee +
                    "\t" +
                    payeesList[payee]; 
                items.Add(item);
            }

            if (items.Count > 0)
            {
                // Sorted by payee text, ignoring case, before totals are computed and shown.
                items.Sort(new IsortDescription());
                items = FnBag.CalcTotals(items);
                results.LoadFile(items);
                results.Show();
                this.Visible = false;
            }
            status.Close();
        }
        #endregion

        #region #  from windows forms designer
        /// <summary>
        /// Disposes the designer components container when disposing, then the base form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(this.components != null)
                {
                     this.components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Edit and Delete start disabled until a row is clicked. ControlBox is off, so the Close
        /// menu item is the way out, and it writes any pending changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnuAction = new System.Windows.Forms.MenuItem();
            this.mnuDelete = new System.Windows.Forms.MenuItem();
            this.mnuEdit = new System.Windows.Forms.MenuItem();
            this.mnuGraph = new System.Windows.Forms.MenuItem();
            this.mnuTransactionState = new System.Windows.Forms.MenuItem();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            System.Windows.Forms.MenuItem itemClose = new System.Windows.Forms.MenuItem();
            System.Windows.Forms.MenuItem itemAdd = new System.Windows.Forms.MenuItem();
            System.Windows.Forms.MenuItem itemSort = new System.Windows.Forms.MenuItem();
            System.Windows.Forms.MenuItem menuSearch = new System.Windows.Forms.MenuItem();
            System.Windows.Forms.MenuItem menuAddBulk = new System.Windows.Forms.MenuItem();
            System.Windows.Forms.MenuItem menuReports = new System.Windows.Forms.MenuItem();
            System.Windows.Forms.MenuItem menuAccountSummary = new System.Windows.Forms.MenuItem();
            System.Windows.Forms.MenuItem menuPayeeGrouping = new System.Windows.Forms.MenuItem();
            System.Windows.Forms.MenuItem menuCategory = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // itemClose
            // 
            itemClose.Text = "Close";
            itemClose.Click += new System.EventHandler(this.mnuClose_Click);

            itemAdd.Text = "Add";
            itemAdd.Click += new System.EventHandler(this.mnuAdd_Click);

            itemSort.Text = "Sort";
            itemSort.Click += new System.EventHandler(this.mnuSort_Click);

            menuSearch.Text = "Search";
            menuSearch.Click += new System.EventHandler(this.mnuSearch_Click);

            menuAddBulk.Text = "Add Bulk";
            menuAddBulk.Click += new System.EventHandler(this.mnuAddBulk_Click);

            menuReports.MenuItems.Add(menuAccountSummary);
            menuReports.MenuItems.Add(menuCategory);
            menuReports.MenuItems.Add(menuPayeeGrouping);
            menuReports.Text = "Reports";

            menuAccountSummary.Text = "Account Summary";
            menuAccountSummary.Click += new System.EventHandler(this.mnuAccountSummary_Click);

            menuPayeeGrouping.Text = "Payee Grouping";
            menuPayeeGrouping.Click += new System.EventHandler(this.mnuReportPayeeGrouping_Click);

            menuCategory.Text = "Category";
            menuCategory.Click += new System.EventHandler(this.mnuReportCategory_Click);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(itemClose);
            this.mainMenu1.MenuItems.Add(this.mnuAction);
            // 
            // mnuAction
            // 
            this.mnuAction.MenuItems.Add(itemAdd); 
            this.mnuAction.MenuItems.Add(menuAddBulk); 
            this.mnuAction.MenuItems.Add(this.mnuDelete);
            this.mnuAction.MenuItems.Add(this.mnuEdit);
            this.mnuAction.MenuItems.Add(this.mnuGraph);
            this.mnuAction.MenuItems.Add(menuReports);
            this.mnuAction.MenuItems.Add(menuSearch);
            this.mnuAction.MenuItems.Add(itemSort); 
            this.mnuAction.MenuItems.Add(this.mnuTransactionState);
            this.mnuAction.Text = "Action";
            // 
            // mnuDelete
            // 
            this.mnuDelete.Enabled = false;
            this.mnuDelete.Text = "Delete";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.Enabled = false;
            this.mnuEdit.Text = "Edit";
            this.mnuEdit.Click += new System.EventHandler(this.mnuEdit_Click);
            // 
            // mnuGraph
            // 
            this.mnuGraph.Checked = true;
            this.mnuGraph.Text = "Graph Balances";
            this.mnuGraph.Click += new System.EventHandler(this.mnuGraph_Click);
            // 
            // mnuTransactionState
            // 

            this.mnuTransactionState.Text = "Transaction State";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(175, 14);
            // 
            // lblBalance
            // 
            this.lblBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top))));
            this.lblBalance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblBalance.ForeColor = System.Drawing.Color.White;
            this.lblBalance.Location = new System.Drawing.Point(178, 0);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(59, 14);
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Display
            // 
            this.AutoScroll = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Teal;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.lblTitle);
            this.Menu = this.mainMenu1;
            this.Name = "Display";
            this.ControlBox = false;
            this.Text = "Cents2Sense";
            this.Load += new System.EventHandler(this.Display_Load);
            this.Resize += new System.EventHandler(this.Display_Resize);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
