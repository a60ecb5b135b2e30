using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one settings store and one message loop: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cents2Sense.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: menu items, named controls, and a timer that
    /// answers the next modal dialog. Each test starts with no accounts and every option off.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        private static Exception failure;
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        static UiTest()
        {
            Application.ThreadException += (s, e) => failure = e.Exception;
        }

        protected UiTest()
        {
            Directory.CreateDirectory(Dir);
            failure = null;
            Settings.SetAccounts(new ArrayList());
            foreach (string option in new[] { "GotoToday", "BackupFiles", "GraphAccount" })
                Settings.SetSetting(option, "False");
            Settings.SetSetting("DefaultQuickEntryTS", "");
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            Directory.Delete(Dir, true);
            if (failure != null) throw new Exception("failed in the message loop", failure);
        }

        /// <summary>
        /// Writes the account's file in the temp folder (an absolute path) and adds the account.
        /// </summary>
        protected Settings.Account AddAccount(string name, bool preview, params string[] lines)
        {
            Settings.Account account = new Settings.Account();
            account.Name = name;
            account.Filename = Path.Combine(Dir, name + ".csv");
            account.PreviewBalance = preview;
            account.BackgroundColor = "AFEEEE";
            File.WriteAllLines(account.Filename, lines);
            ArrayList accounts = Settings.GetAccounts();
            accounts.Add(account);
            Settings.SetAccounts(accounts);
            return account;
        }

        protected static Home ShowHome()
        {
            Home home = new Home();
            home.Show();
            return home;
        }

        protected static Display Open(Home home, int index)
        {
            Find<ListBox>(home, "lstAccounts").SelectedIndex = index;
            Click(home, "Open");
            return Application.OpenForms.OfType<Display>().Single();
        }

        protected static MenuItem Menu(Form form, params string[] path)
        {
            Menu menu = form.Menu;
            foreach (string text in path)
                menu = menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == text);
            return (MenuItem)menu;
        }

        protected static void Click(Form form, params string[] path)
        {
            Menu(form, path).PerformClick();
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        protected static MoneyGrid Grid(Form form)
        {
            return form.Controls.OfType<MoneyGrid>().Single();
        }

        protected static string[] Rows(Form form)
        {
            return Grid(form).Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// A mouse press on the row, which is in view.
        /// </summary>
        protected static void ClickRow(MoneyGrid grid, int row)
        {
            MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            onMouseDown.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, row * (grid.Font.Height + 2) + 2, 0) });
        }

        /// <summary>
        /// Answers the next modal dialogs of type T in turn, one answer each, from a timer; the
        /// newest open one is answered, and a failure closes it and fails the test.
        /// </summary>
        protected static void Answer<T>(params Action<T>[] answers) where T : Form
        {
            int answered = 0;
            T last = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && f.Modal && f != last);
                if (dialog == null) return;
                last = dialog;
                if (++answered == answers.Length) timer.Dispose();
                try { answers[answered - 1](dialog); }
                catch (Exception e) { failure = e; dialog.Close(); }
            };
            timer.Start();
        }

        /// <summary>
        /// An answer to a GenericDialog: notes its message, types input if given, presses button.
        /// </summary>
        protected static Action<GenericDialog> Press(string button, List<string> said, string input = null)
        {
            return dlg =>
            {
                said.Add(Find<Label>(dlg, "lblMessage").Text);
                if (input != null) Find<TextBox>(dlg, "txtInput").Text = input;
                Find<Button>(dlg, button).PerformClick();
            };
        }

        /// <summary>
        /// An answer to a message box or a file dialog, the library's own forms: types the file
        /// name if given, then presses the button with that text.
        /// </summary>
        protected static Action<Form> PressLibrary(string button, string fileName = null)
        {
            return dlg =>
            {
                if (fileName != null) dlg.Controls.OfType<ComboBox>().Single(c => c.Text == "").Text = fileName;
                dlg.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            };
        }

        protected static string Day(int days)
        {
            return DateTime.Today.AddDays(days).ToShortDateString();
        }

        /// <summary>
        /// Drops the settings read so far, so the next use reads the file as a restart would.
        /// </summary>
        protected static void ReadSettingsAgain()
        {
            typeof(Settings).GetField("mCurrent", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }
}
