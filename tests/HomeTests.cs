/*
 * Tests the Home form: its account list and preview balances, opening and closing an account, the
 * account and quick-entry configuration dialogs, registration and Exit. Options chosen from the
 * Menu are checked after ReadSettingsAgain, so they must have reached the saved settings and not
 * just the cached copy. Dialogs are answered by timers armed before the click that opens them.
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
    public class HomeTests : UiTest
    {
        [Fact]
        public void Start_lists_the_accounts_with_the_balance_where_previewed()
        {
            // Only Checking has its balance preview turned on.
            AddAccount("Checking", true, Day(-2) + ",c,Pay,100", Day(-1) + ",,Shop,-30", Day(-1) + ",v,Refund,-5");
            AddAccount("Savings", false, Day(-2) + ",c,Pay,100");

            Home home = ShowHome();

            // The preview shows $100.00, so the unmarked -30 and the void -5 are both left out of
            // it; the name and the amount are separated by two spaces.
            Assert.Equal(new[] { "Checking  $100.00", "Savings" }, Find<ListBox>(home, "lstAccounts").Items.Cast<string>());
        }

        [Fact]
        public void Open_shows_the_account_filling_the_form_and_goes_to_today()
        {
            // The future row on day 5 is written first in the file but is shown last, since the
            // grid lists rows in date order.
            AddAccount("Checking", false, Day(5) + ",c,Later,-5", Day(-3) + ",c,Pay,100", Day(-1) + ",r,Rent,-30");
            Home home = ShowHome();
            // Turned on before opening, so the grid selects row 1 (Rent, day -1) instead of the
            // future row.
            Click(home, "Menu", "Goto Today");

            Display display = Open(home, 0);

            Assert.False(home.Visible);
            Assert.Equal("Checking", Find<Label>(display, "lblTitle").Text);
            // The balance label includes the future row: 100 - 30 - 5 = 65.
            Assert.Equal("$65.00", Find<Label>(display, "lblBalance").Text);
            Assert.Equal(new[] { Day(-3) + "\tc\tPay\t100.00\t100.00", Day(-1) + "\tr\tRent\t-30.00\t70.00", Day(5) + "\tc\tLater\t-5.00\t65.00" }, Rows(display));
            Assert.Equal(1, Grid(display).SelectedIndex);
            // The grid fills the client area below a strip 14 pixels high.
            Assert.Equal(new Rectangle(0, 14, display.ClientSize.Width, display.ClientSize.Height - 14), Grid(display).Bounds);
            ReadSettingsAgain();
            Assert.Equal("True", Settings.GetSetting("GotoToday"));
        }

        [Fact]
        public void Close_writes_a_changed_account_after_a_backup_and_reloads_home()
        {
            Settings.Account account = AddAccount("Checking", true, Day(-3) + ",c,Pay,100");
            Home home = ShowHome();
            // Turns on backups before the account is opened.
            Click(home, "Menu", "Backup Files");
            Display display = Open(home, 0);
            Answer<ItemEdit>(edit =>
            {
                Find<ComboBox>(edit, "cboTransactionState").SelectedItem = "Cleared";
                Find<TextBox>(edit, "txtDescription").Text = "Shop, deli";
                Find<TextBox>(edit, "txtAmount").Text = "-40";
                Click(edit, "Save");
            });
            Click(display, "Action", "Add");
            // Add does not write the file; only Close does.
            Assert.Single(File.ReadAllLines(account.Filename));

            Click(display, "Close");

            Assert.True(home.Visible);
            Assert.Equal("Checking  $60.00", Find<ListBox>(home, "lstAccounts").Items[0]);
            // The backup holds the file exactly as it was before the write.
            Assert.Equal(new[] { Day(-3) + ",c,Pay,100" }, File.ReadAllLines(account.Filename + ".bak"));
            // The description containing a comma is written into the line unquoted.
            Assert.Equal(new[] { Day(-3) + ",c,Pay,100.00", Day(0) + ",c,Shop, deli,-40.00" }, File.ReadAllLines(account.Filename));
            ReadSettingsAgain();
            Assert.Equal("True", Settings.GetSetting("BackupFiles"));
        }

        [Fact]
        public void Accounts_saved_and_deleted_are_kept_in_the_settings()
        {
            Settings.Account checking = AddAccount("Checking", false, Day(-2) + ",c,Pay,100");
            AddAccount("Savings", false, Day(-2) + ",c,Pay,50");
            string cash = Path.Combine(Dir, "Cash.csv");
            Home home = ShowHome();
            Answer<ConfigAccounts>(config =>
            {
                // Renames Checking to Main with preview on; Savings is then deleted after a
                // cancelled edit, and no answer is armed for that deletion.
                Find<ListBox>(config, "lstAccounts").SelectedItem = "Checking";
                Find<TextBox>(config, "txtName").Text = "Main";
                Find<CheckBox>(config, "chkPreview").Checked = true;
                Find<Button>(config, "cmdSave").PerformClick();
                Find<ListBox>(config, "lstAccounts").SelectedItem = "Savings";
                Find<Button>(config, "cmdCancel").PerformClick();
                Find<Button>(config, "cmdDelete").PerformClick();
                // After a cancelled edit, Add with a new file adds an account.
                Find<ListBox>(config, "lstAccounts").SelectedItem = "Main";
                Find<Button>(config, "cmdCancel").PerformClick();
                // Answers for the dialogs Add shows: a message box answered No, then a file dialog
                // given the Cash path and Save; Form matches both, and each time the newest
                // visible modal form is chosen.
                Answer<Form>(PressLibrary("No"), PressLibrary("Save", cash));
                Find<Button>(config, "cmdAdd").PerformClick();
                Find<TextBox>(config, "txtName").Text = "Cash";
                Find<Button>(config, "cmdSave").PerformClick();
                Click(config, "Done");
            });

            Click(home, "Menu", "Accounts");

            Assert.Equal(new[] { "Main  $100.00", "Cash  $0.00" }, Find<ListBox>(home, "lstAccounts").Items.Cast<string>());
            ReadSettingsAgain();
            Settings.Account[] kept = Settings.GetAccounts().Cast<Settings.Account>().ToArray();
            // The renamed account keeps its file and its background colour.
            Assert.Equal(new object[] { "Main", checking.Filename, true, "AFEEEE", "Cash", cash },
                new object[] { kept[0].Name, kept[0].Filename, kept[0].PreviewBalance, kept[0].BackgroundColor, kept[1].Name, kept[1].Filename });
        }

        [Fact]
        public void An_account_without_a_name_or_a_file_name_is_refused()
        {
            AddAccount("Checking", false, Day(-2) + ",c,Pay,100");
            Home home = ShowHome();
            List<string> said = new List<string>();
            Answer<ConfigAccounts>(config =>
            {
                Find<ListBox>(config, "lstAccounts").SelectedIndex = 0;
                // A name of only a space is refused the same way as an empty one.
                Find<TextBox>(config, "txtName").Text = " ";
                Answer(Press("cmdOk", said));
                Find<Button>(config, "cmdSave").PerformClick();
                Find<TextBox>(config, "txtName").Text = "Main";
                Find<TextBox>(config, "txtFileName").Text = "";
                Answer(Press("cmdOk", said));
                Find<Button>(config, "cmdSave").PerformClick();
                Click(config, "Done");
            });

            Click(home, "Menu", "Accounts");

            Assert.Equal(new[] { "You didn't enter an Account Name", "You didn't enter an Account file name." }, said);
            // Neither refused Save changed the stored account.
            Assert.Equal("Checking", Settings.GetAccounts().Cast<Settings.Account>().Single().Name);
        }

        [Fact]
        public void Quick_entry_state_is_kept_on_Save_and_not_on_Cancel()
        {
            Home home = ShowHome();
            // One answer for each of the three openings, in order.
            Answer<ConfigQuickEntry>(
                quick => { Find<ComboBox>(quick, "cboTransactionState").SelectedItem = "Void"; Click(quick, "Cancel"); },
                quick => { Find<ComboBox>(quick, "cboTransactionState").SelectedItem = "Cleared"; Click(quick, "Save"); },
                quick => Click(quick, "Save"));

            Click(home, "Menu", "Quick Entry");
            // The cancelled Void choice leaves the setting empty.
            Assert.Equal("", Settings.GetSetting("DefaultQuickEntryTS"));
            Click(home, "Menu", "Quick Entry");
            // Opened again, the form shows the saved state, and Save keeps it.
            Click(home, "Menu", "Quick Entry");

            ReadSettingsAgain();
            // Cleared is stored as its state letter "c".
            Assert.Equal("c", Settings.GetSetting("DefaultQuickEntryTS"));
        }

        [Fact]
        public void Register_refuses_a_wrong_key_and_stays_unregistered()
        {
            // The key file is found through the program's own path lookup, not the test folder, so
            // it is removed before and after the test.
            string keyFile = FnBag.TranslatedFilename("Cents2Sense.key");
            File.Delete(keyFile);
            Home home = ShowHome();
            List<string> said = new List<string>();

            // The non-digit key gets its message and writes no file.
            Answer(Press("cmdOk", said, "12ab"), Press("cmdOk", said));
            Click(home, "Menu", "Register");
            Assert.False(File.Exists(keyFile));
            // A key of only digits is written to the file, even though it is then reported as not
            // valid.
            Answer(Press("cmdOk", said, "123456789"), Press("cmdOk", said));
            Click(home, "Menu", "Register");

            Assert.Equal(new[] { "Enter your product key", "A product key has only digits.", "Enter your product key", "That product key is not valid." }, said);
            Assert.Equal("123456789", File.ReadAllText(keyFile));
            Assert.False(FnBag.IsRegistered());
            File.Delete(keyFile);
        }

        [Fact]
        public void Exit_closes_the_main_form()
        {
            Home home = ShowHome();

            Click(home, "Menu", "Exit");

            // Exit disposes the Home form.
            Assert.True(home.IsDisposed);
        }
    }
}
