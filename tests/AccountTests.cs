/*
 * Tests one account's Display form through its Action menu: adding, editing, deleting, setting
 * transaction states, sorting, searching, reports, graph and bulk entry. Each test writes a CSV of
 * "date,state,description,amount" lines, opens the account from Home, and arms any dialog answers
 * before the menu click that shows the dialog. Grid rows are compared as tab-separated text: date,
 * state letter, description with a bracketed category letter, amount to two decimals, and running
 * balance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Cents2Sense.Tests
{
    /// <summary>
    /// One open account, driven through its Action menu.
    /// </summary>
    public class AccountTests : UiTest
    {
        /// <summary>
        /// Registers a single "Checking" account without a balance preview and opens it as entry 0
        /// of a fresh Home.
        /// </summary>
        private Display OpenAccount(params string[] lines)
        {
            AddAccount("Checking", false, lines);
            return Open(ShowHome(), 0);
        }

        private static string Balance(Display display)
        {
            return Find<Label>(display, "lblBalance").Text;
        }

        [Fact]
        public void Add_puts_the_row_in_date_order_with_the_totals()
        {
            // Pay 100 on day -5 and Rent -30 on day -1; the Shop row added for day -3 must land
            // between them, giving running balances 100.00, 87.50, 57.50.
            Display display = OpenAccount(Day(-5) + ",c,Pay,100", Day(-1) + ",c,Rent,-30");
            // Armed before the click because the Add click opens ItemEdit modally and does not
            // return until the timer's answer presses Save.
            Answer<ItemEdit>(edit =>
            {
                Find<DateTimePicker>(edit, "dtpDate").Value = DateTime.Today.AddDays(-3);
                Find<ComboBox>(edit, "cboTransactionState").SelectedItem = "Cleared";
                Find<TextBox>(edit, "txtDescription").Text = "Shop";
                Find<ComboBox>(edit, "cboCategory").SelectedItem = "Food";
                Find<TextBox>(edit, "txtAmount").Text = "-12.5";
                Click(edit, "Save");
            });

            Click(display, "Action", "Add");

            // Category Food is shown as the suffix " [F]" after the description, and the cleared
            // state as "c".
            Assert.Equal(new[] { Day(-5) + "\tc\tPay\t100.00\t100.00", Day(-3) + "\tc\tShop [F]\t-12.50\t87.50", Day(-1) + "\tc\tRent\t-30.00\t57.50" }, Rows(display));
            Assert.Equal("$57.50", Balance(display));
        }

        [Fact]
        public void A_clicked_row_is_edited_and_saved_back()
        {
            // The second row has an empty state and its category already in the description as
            // "[H]".
            Display display = OpenAccount(Day(-5) + ",c,Pay,100", Day(-1) + ",,Rent [H],-30");
            List<string> selected = new List<string>();
            // The handler receives the row's shown fields and its index: the empty state field and
            // the running balance of 70.00 appear in the expected text.
            Grid(display).ItemSelected += (fields, index) => selected.Add(index + ":" + string.Join("|", fields));
            ClickRow(Grid(display), 1);
            Assert.Equal(new[] { "1:" + Day(-1) + "||Rent [H]|-30.00|70.00" }, selected);
            Assert.True(Menu(display, "Action", "Edit").Enabled);
            string[] loaded = null;
            Answer<ItemEdit>(edit =>
            {
                // The editor splits "Rent [H]" back into description "Rent" and category "Home".
                loaded = new[] { Find<TextBox>(edit, "txtDescription").Text, (string)Find<ComboBox>(edit, "cboCategory").SelectedItem, Find<TextBox>(edit, "txtAmount").Text };
                Find<DateTimePicker>(edit, "dtpDate").Value = DateTime.Today.AddDays(-6);
                Find<ComboBox>(edit, "cboTransactionState").SelectedItem = "Reconciled";
                Find<TextBox>(edit, "txtDescription").Text = "Rent May";
                Find<ComboBox>(edit, "cboCategory").SelectedItem = "Utilities";
                Find<TextBox>(edit, "txtAmount").Text = "-35";
                Click(edit, "Save");
            });

            Click(display, "Action", "Edit");

            Assert.Equal(new[] { "Rent", "Home", "-30.00" }, loaded);
            // Moved to day -6, the edited row now sorts first, so the balances become -35.00 and
            // then 65.00.
            Assert.Equal(new[] { Day(-6) + "\tr\tRent May [U]\t-35.00\t-35.00", Day(-5) + "\tc\tPay\t100.00\t65.00" }, Rows(display));
        }

        [Fact]
        public void An_amount_that_is_not_a_number_is_refused_and_the_dialog_stays()
        {
            Display display = OpenAccount(Day(-5) + ",c,Pay,100");
            List<string> said = new List<string>();
            bool stayedOpen = false;
            Answer<ItemEdit>(edit =>
            {
                Find<TextBox>(edit, "txtAmount").Text = "12x";
                // A nested answer for the message that Save raises; it must be armed before Save
                // is clicked.
                Answer(Press("cmdOk", said));
                Click(edit, "Save");
                // Read before Cancel, proving the refused Save left the editor open.
                stayedOpen = edit.Visible;
                Click(edit, "Cancel");
            });

            Click(display, "Action", "Add");

            Assert.Equal(new[] { "The amount is not a number." }, said);
            Assert.True(stayedOpen);
            Assert.Single(Rows(display));
        }

        [Fact]
        public void Delete_asks_and_only_Ok_deletes_and_writes_at_once()
        {
            Display display = OpenAccount(Day(-5) + ",c,Pay,100", Day(-1) + ",c,Rent [H],-30");
            // The path the account file was written to, read back to check what Delete writes.
            string filename = Settings.GetAccounts().Cast<Settings.Account>().Single().Filename;
            ClickRow(Grid(display), 1);
            List<string> said = new List<string>();

            // The first Delete is answered with Cancel and must leave both rows; the second,
            // answered with Ok, removes Rent.
            Answer(Press("cmdCancel", said));
            Click(display, "Action", "Delete");
            Assert.Equal(2, Rows(display).Length);
            Answer(Press("cmdOk", said));
            Click(display, "Action", "Delete");

            // Both confirmations name the selected row by its description without the category
            // suffix.
            Assert.Equal(new[] { "Delete 'Rent ' Are you sure?", "Delete 'Rent ' Are you sure?" }, said);
            // The file is rewritten at once, before any Close, with the amount in two-decimal
            // form.
            Assert.Equal(new[] { Day(-5) + ",c,Pay,100.00" }, File.ReadAllLines(filename));
            Assert.Equal("$100.00", Balance(display));

            // With the last row gone, Delete and Edit have no row to act on.
            Answer(Press("cmdOk", said));
            // The one armed Ok answers this Delete, which removes the remaining Pay row; a count
            // of 3 proves that the Delete and Edit after it showed no dialog.
            Click(display, "Action", "Delete");
            Click(display, "Action", "Delete");
            Click(display, "Action", "Edit");
            Assert.Equal(3, said.Count);
            Assert.Empty(File.ReadAllLines(filename));
        }

        [Fact]
        public void A_transaction_state_is_written_at_once_and_counted_as_the_state_says()
        {
            // Two accounts: "Empty" at list index 0 and "Checking" at index 1.
            AddAccount("Empty", false);
            string filename = AddAccount("Checking", false, Day(-5) + ",c,Pay,100", Day(-1) + ",,Rent,-30").Filename;
            Home home = ShowHome();
            // An empty register has no row to set.
            Display empty = Open(home, 0);
            // Must neither fail nor add a row when nothing can be selected.
            Click(empty, "Action", "Transaction State", "r-Reconciled");
            Assert.Empty(Rows(empty));
            Click(empty, "Close");
            Display display = Open(home, 1);
            ClickRow(Grid(display), 1);

            Click(display, "Action", "Transaction State", "r-Reconciled");
            // Setting Reconciled rewrites the second file line at once, with the state letter "r".
            Assert.Equal(Day(-1) + ",r,Rent,-30.00", File.ReadAllLines(filename)[1]);
            // Reconciled Rent counts: 100 - 30 gives 70.00.
            Assert.Equal("$70.00", Balance(display));
            Click(display, "Action", "Transaction State", "v-Void");
            // A void row is left out of the balance, so it returns to 100.00.
            Assert.Equal("$100.00", Balance(display));
            Click(display, "Action", "Transaction State", "<Clear>");

            // Clear writes an empty state field.
            Assert.Equal(Day(-1) + ",,Rent,-30.00", File.ReadAllLines(filename)[1]);
        }

        [Fact]
        public void Sort_has_the_rows_written_in_date_order_on_close_and_an_unchanged_account_is_not_written()
        {
            Settings.Account account = AddAccount("Checking", false, Day(-1) + ",c,Rent,-30", Day(-5) + ",c,Pay,100");
            Home home = ShowHome();
            // Opening and closing without a change leaves the file byte for byte as written, still
            // out of date order.
            Click(Open(home, 0), "Close");
            Assert.Equal(new[] { Day(-1) + ",c,Rent,-30", Day(-5) + ",c,Pay,100" }, File.ReadAllLines(account.Filename));

            Display display = Open(home, 0);
            Click(display, "Action", "Sort");
            Click(display, "Close");

            // After Sort, Close writes the rows in date order with amounts reformatted to two
            // decimals.
            Assert.Equal(new[] { Day(-5) + ",c,Pay,100.00", Day(-1) + ",c,Rent,-30.00" }, File.ReadAllLines(account.Filename));
        }

        [Fact]
        public void Search_shows_the_matches_and_Close_returns_to_the_account()
        {
            // "GROC" must match both "Grocer [F]" and "grocer", so the search ignores case.
            Display display = OpenAccount(Day(-5) + ",c,Pay,100", Day(-3) + ",c,Grocer [F],-20", Day(-1) + ",,grocer,-5");
            Answer(Press("cmdOk", new List<string>(), "GROC"));

            Click(display, "Action", "Search");

            // The results open as a separate form while the account form is hidden.
            FilterResults results = Application.OpenForms.OfType<FilterResults>().Single();
            Assert.False(display.Visible);
            // Matching rows keep the running balances from the full register (80.00 and 75.00),
            // not totals of the matches alone.
            Assert.Equal(new[] { Day(-3) + "\tc\tGrocer [F]\t-20.00\t80.00", Day(-1) + "\t\tgrocer\t-5.00\t75.00" }, Rows(results));
            Click(results, "Close");
            Assert.True(display.Visible);
        }

        [Fact]
        public void Search_without_a_match_says_so_and_empty_text_does_nothing()
        {
            Display display = OpenAccount(Day(-5) + ",c,Pay,100");
            List<string> said = new List<string>();

            // Two answers in turn: the search prompt typed with "zzz", then the not-found message.
            Answer(Press("cmdOk", said, "zzz"), Press("cmdOk", said));
            Click(display, "Action", "Search");
            // Empty search text shows only the prompt and no further message.
            Answer(Press("cmdOk", said, ""));
            Click(display, "Action", "Search");

            Assert.Equal(new[] { "Enter search string", "Search criteria not found", "Enter search string" }, said);
            Assert.Empty(Application.OpenForms.OfType<FilterResults>());
            Assert.True(display.Visible);
        }

        private string[] Report(string name)
        {
            // Five rows across the states c, o, empty and v, with categories I, H, F and none.
            Display display = OpenAccount(Day(-5) + ",c,Pay [I],100", Day(-4) + ",c,Rent [H],-30", Day(-3) + ",o,Grocer [F],-20",
                Day(-2) + ",,Grocer [F],-5", Day(-1) + ",v,Refund,7");
            Click(display, "Action", "Reports", name);
            Assert.False(display.Visible);
            // Report rows are cut after their first pair of tabs, leaving name, total and running
            // total.
            return Rows(Application.OpenForms.OfType<FilterResults>().Single()).Select(r => r.Substring(r.IndexOf("\t\t") + 2)).ToArray();
        }

        [Fact]
        public void Account_summary_totals_each_state()
        {
            // Cleared is 100 - 30 = 70; the running totals 50, 45 and 52 show that the void row's
            // 7 is still counted in this report.
            Assert.Equal(new[] { "Cleared\t70.00\t70.00", "Outstanding\t-20.00\t50.00", "un-classified \t-5.00\t45.00", "Void\t7.00\t52.00" }, Report("Account Summary"));
        }

        [Fact]
        public void Category_report_totals_each_category_name()
        {
            // Groups sort by category name with the uncategorised Refund first; for example, Food
            // adds -20 and -5 to make -25.00.
            Assert.Equal(new[] { "\t7.00\t7.00", "Food\t-25.00\t-18.00", "Home\t-30.00\t-48.00", "Income\t100.00\t52.00" }, Report("Category"));
        }

        [Fact]
        public void Payee_grouping_totals_each_description()
        {
            // Groups are keyed on the full description including its category suffix.
            Assert.Equal(new[] { "Grocer [F]\t-25.00\t-25.00", "Pay [I]\t100.00\t75.00", "Refund\t7.00\t82.00", "Rent [H]\t-30.00\t52.00" }, Report("Payee Grouping"));
        }

        private static bool HasGraph(MoneyGrid grid)
        {
            // Renders the grid off screen and counts it as graphed when any pixel is strongly red.
            using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(bitmap, new Rectangle(0, 0, grid.Width, grid.Height));
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                    {
                        Color c = bitmap.GetPixel(x, y);
                        if (c.R > 200 && c.G < 150 && c.B < 150) return true;
                    }
                return false;
            }
        }

        [Fact]
        public void Graph_balances_is_drawn_and_kept_in_the_settings()
        {
            Display display = OpenAccount(Day(-5) + ",c,Pay,100", Day(-3) + ",c,Rent,-30", Day(-1) + ",c,Shop,-50");
            Assert.False(HasGraph(Grid(display)));

            Click(display, "Action", "Graph Balances");
            Assert.True(HasGraph(Grid(display)));
            // Drops the cached settings, so the next read has to come from what was saved.
            ReadSettingsAgain();
            Assert.Equal("True", Settings.GetSetting("GraphAccount"));
            // A second click turns the graph off again.
            Click(display, "Action", "Graph Balances");

            Assert.False(HasGraph(Grid(display)));
        }

        [Fact]
        public void Add_bulk_entries_carry_the_quick_entry_state()
        {
            // The quick-entry state letter is set before the account opens.
            Settings.SetSetting("DefaultQuickEntryTS", "o");
            Display display = OpenAccount(Day(-5) + ",c,Pay,100");
            Click(display, "Action", "Add Bulk");
            // The bulk form is still open after Click returns, so it is not shown as a modal
            // dialog.
            AddBulk bulk = Application.OpenForms.OfType<AddBulk>().Single();

            foreach (string[] entry in new[] { new[] { "Coffee", "-3.5" }, new[] { "Lunch", "-11" } })
            {
                Find<TextBox>(bulk, "txtDescription").Text = entry[0];
                Find<TextBox>(bulk, "txtAmount").Text = entry[1];
                Click(bulk, "Add");
            }
            Click(bulk, "Done");

            // Bulk rows take today's date and the state "o", with running balances 96.50 and
            // 85.50.
            Assert.Equal(new[] { Day(-5) + "\tc\tPay\t100.00\t100.00", Day(0) + "\to\tCoffee\t-3.50\t96.50", Day(0) + "\to\tLunch\t-11.00\t85.50" }, Rows(display));
        }
    }
}
