/*
 * Static helpers for a ledger kept as tab-separated strings (date, state, description, amount,
 * running total), loaded from and saved to comma-separated files. Loading parses each line into a
 * row and then passes the list through FullSort, which orders rows by date with IsortDateTime and
 * rewrites every row's amount and running total in CalcTotals. The running totals must be current
 * before GetHighestAndLowest reads them. A registration check compares a key derived from the
 * registry owner name with one read from a key file beside the executable. Smaller helpers convert
 * colours to and from hex and show dialogs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using System.Drawing;

namespace Cents2Sense
{
    class FnBag
    {
        #region Account view
        /// <summary>
        /// Column indexes into a row split on tabs; every row parser in this file uses them, so the
        /// row layout and these numbers must change together.
        /// </summary>
        public const int ACCOUNTDate = 0;
        public const int ACCOUNTTransactionState = 1;
        public const int ACCOUNTDescription = 2;
        public const int ACCOUNTAmount = 3;
        public const int ACCOUNTTotal = 4;

        #endregion

       

        /// <summary>
        /// A name containing a backslash, or an absolute path, is returned unchanged; otherwise it
        /// is placed beside the executable, whose directory comes from the assembly CodeBase (a
        /// file: URI).
        /// </summary>
        public static string TranslatedFilename(string fn)
        {
            string exeDir = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            if (fn.Contains("\\") || Path.IsPathRooted(fn)) return fn;
            return exeDir + "\\" + fn;
        }
        public static ArrayList LoadCSVIntoArrayList(string Filename)
        {
            ArrayList al = new ArrayList();

            if (File.Exists(Filename))
            {
                using (StreamReader sr = new StreamReader(Filename))
                {
                    String line = string.Empty;
                    while ((line = sr.ReadLine()) != null)
                    {
                        string[] parts = line.Split(',');
                        // A line with one field is skipped, but any accepted line needs at least
                        // three comma-separated fields or the join below throws. The amount is the
                        // last field, so commas written inside a description are kept in it.
                        if (parts.Length > 1)
                        {
                            al.Add(parts[0] + "\t" + parts[1] + "\t" + string.Join(",", parts, 2, parts.Length - 3) + "\t" + parts[parts.Length - 1]);
                        }
                    }
                }
                al = FullSort(al);
            }
            else
            {
                // A missing file gives one placeholder row dated today, with an empty state and
                // amount 0, so callers always receive at least one row.
                al.Add(DateTime.Now.ToShortDateString() + "\t\tEdit me\t0");
                al = FullSort(al);
            }
            return al;
        }
        public static void WriteCSV(string Filename, ArrayList al)
        {
            // Setting the attributes to Normal clears flags such as read-only before the
            // StreamWriter overwrites the file.
            if (File.Exists(Filename))
            {
                FileInfo fileInfo = new FileInfo(Filename);
                fileInfo.Attributes = FileAttributes.Normal;
                fileInfo.Refresh();
            }
               
            using (TextWriter w = new StreamWriter(Filename))
            {
                for (int i = 0; i < al.Count; i++)
                {
                    string[] parts = al[i].ToString().Split('\t');
                    // Each date is reparsed and written in short date form, so a row whose date
                    // text cannot be parsed throws and stops the write partway through the file.
                    w.WriteLine(Convert.ToDateTime(parts[0]).ToShortDateString() + "," + parts[1] + "," + parts[2] + "," + parts[3]);
                }
            }
        }
        public static void MakeBackup(string fileName)
        {
            try
            {
                // The copy overwrites any earlier .bak file, and a failure is only printed to the
                // console.
                File.Copy(fileName, fileName + ".bak", true);
            }
            catch (Exception ex)
            {
                Console.Write(ex);
            }
        }
        /// <summary>
        /// Rows are processed in their current order, so the caller sorts first. Each row is
        /// rebuilt with its amount and the cumulative sum both formatted to two decimals. For
        /// example, amounts 10 and -2.5 become 10.00/10.00 and -2.50/7.50. An empty amount counts
        /// as 0. A row with fewer than four fields throws.
        /// </summary>
        public static ArrayList CalcTotals(ArrayList al)
        {
            
            decimal t = 0;
            for (int i = 0; i < al.Count; i++)
            {
                string[] parts = al[i].ToString().Split('\t');
                decimal d = 0;
                if (parts[FnBag.ACCOUNTAmount].Length > 0) d = Convert.ToDecimal(parts[FnBag.ACCOUNTAmount]);
                t += d;
                al[i] = parts[0] + "\t" + parts[1] + "\t" + parts[2] + "\t" + string.Format("{0:0.00}", d) + "\t" + string.Format("{0:0.00}", t);
            }
            return al;
        }
        /// <summary>
        /// For "Lunch [Food] extra" this gives desc "Lunch " with its trailing space kept and cat
        /// "Food". Text after the closing bracket is dropped. Without '[' the whole input becomes
        /// desc and cat is empty.
        /// </summary>
        public static void SplitDescriptionAndCategory(string DescriptionIn,
            ref string desc, ref string cat)
        {
            desc = DescriptionIn;
            cat = string.Empty;
            string[] parts = DescriptionIn.Split('[');
            if (parts.Length > 1)
            {
                desc = parts[0];
                cat = parts[1];
                parts = cat.Split(']');
                cat = parts[0];
            }
        }

        /// <summary>
        /// Scans the running-total column, not the amounts, so the values are the lowest and
        /// highest balances reached after CalcTotals has run.
        /// </summary>
        public static void GetHighestAndLowest(ArrayList al, ref decimal Lowest, ref decimal Highest)
        {
            decimal l = System.Decimal.MaxValue;
            decimal h = System.Decimal.MinValue;
            if (al.Count > 0)
            {
                foreach (string cmd in al)
                {
                    string[] parts = cmd.Split('\t');
                    decimal val = Convert.ToDecimal(parts[FnBag.ACCOUNTTotal]); 
                    if (l > val) l = val;
                    if (h < val) h = val;
                }
                Lowest = l;
                Highest = h;
            }
            else
            {
                l = 0;
                h = 0;
            }
        }

        public static string GetCurrentTotal(ArrayList al)
        {
            decimal d = 0;

            // The Value strings of all included states are joined into one string, and each row's
            // state is then matched with Contains. With states "C" and "R" included, the string is
            // "CR" and a row marked "R" counts.
            ArrayList transactionStates = Settings.GetTransactionStates();
            string validIncludeStates = string.Empty;
            foreach (Settings.TransactionState ts in transactionStates)
                if (ts.IncludeInTotals)
                    validIncludeStates += ts.Value;

            for (int i = 0; i < al.Count; i++)
            {
                string[] parts = al[i].ToString().Split('\t');
                    if (parts[FnBag.ACCOUNTTransactionState].Length > 0                       
                       && validIncludeStates.Contains(parts[FnBag.ACCOUNTTransactionState]))
                if (parts.Length > FnBag.ACCOUNTTotal && parts[FnBag.ACCOUNTTotal].Length > 0)
                {
                     decimal amount = Convert.ToDecimal(parts[FnBag.ACCOUNTAmount]);
                    d += amount;
                }
            }
            // The dollar sign is literal text in a custom format. For example, 12.5 becomes
            // "$12.50".
            return string.Format("{0:$0.00}", d);
        }
        /// <summary>
        /// Searching from the end gives the last row dated before now, or else the first row,
        /// which is then the closest; an empty list returns -1.
        /// </summary>
        public static int GetClosestIndexToToday(ArrayList al)
        {
            for (int i = al.Count - 1; i > 0; i--)
            {
                string[] parts = al[i].ToString().Split('\t');
                if (DateTime.Now.CompareTo(Convert.ToDateTime(parts[FnBag.ACCOUNTDate])) > 0)
                    return i;
            }
            return Math.Min(0, al.Count - 1);

        }
        public static ArrayList FullSort(ArrayList al)
        {
            al.Sort(new IsortDateTime());
            al = CalcTotals(al);

            return al;
        }
        /// <summary>
        /// Returns the index of the earliest date. Ties keep the first such index, and an empty
        /// list gives 0.
        /// </summary>
        private static int GetLowestIndex(ArrayList al)
        {
            int l = 0;
            DateTime dt = DateTime.MaxValue;
            
            for (int i = 0; i < al.Count; i++)
            {
                string[] parts = al[i].ToString().Split('\t');
                DateTime thisTime = Convert.ToDateTime(parts[FnBag.ACCOUNTDate]);
                if (dt > thisTime)
                {
                    dt = thisTime;
                    l = i;
                }
            }
            return l;
        }

        public static string GetOwnerName()
        {
            // Reads the Name value under the owner key of the current user. An empty string is the
            // default when the value is absent.
            object ownerNameObj = Registry.GetValue("HKEY_CURRENT_USER\\ControlPanel\\Owner",
                     "Name", "");
            if (ownerNameObj != null)
                return ownerNameObj.ToString();
            
            return "";
        }
        public static bool IsRegistered()
        {
            string productKey = ReadProductKey();
            string ownerName = GetOwnerName();
            string computedKey = MakeRegistrationKey(ownerName);
            if (computedKey.Trim() == productKey.Trim())
                return true;
            
            return false;
        }

        /// <summary>
        /// The name is lowercased and stripped of spaces, then hashed. The hash's minus sign is
        /// removed and the result is zero-padded to 15 digits, matching the padding ReadProductKey
        /// applies. Because of this, "John Smith" and "johnsmith" give the same key.
        /// </summary>
        public static string MakeRegistrationKey(string ownerName)
        {
            string productKey = ownerName.ToLower().Replace(" ", "").GetHashCode().ToString().Replace("-", "");
            if (productKey.Length > 0)
                productKey = string.Format("{0:000000000000000}", Convert.ToUInt64(productKey));
            return productKey;
        }

        public static string ReadProductKey()
        {
            string fn = FnBag.TranslatedFilename("Cents2Sense.key");
            string productKey = string.Empty;
                if (System.IO.File.Exists(fn))
                {
                    using (StreamReader sr = new StreamReader(fn))
                    {
                        String line = string.Empty;
                        // Only the last line of the key file is kept. A line that is not a
                        // non-negative whole number makes Convert.ToUInt64 throw below.
                        while ((line = sr.ReadLine()) != null)
                        {
                            productKey = line;
                        }
                    }
                    
                }
                if (productKey.Length > 0)
                    productKey = string.Format("{0:000000000000000}", Convert.ToUInt64(productKey));
                return productKey;
        }


        public static void WriteProductKey(string FileKey)
        {
            string fn = FnBag.TranslatedFilename("Cents2Sense.key");
            using (StreamWriter sw = new StreamWriter(fn, false))
            {
                // The raw text is written unpadded and replaces any earlier content.
                // ReadProductKey pads it on reading, so "123" compares as "000000000000123".
                sw.Write(FileKey);
            }
        }
        /// <summary>
        /// Accepts only digits and '-' in any position, so "" and "-" return true while "1.5"
        /// returns false.
        /// </summary>
        public static bool IsNumeric(string val)
        {
            foreach (char c in val)
            {
                if (!"-0123456789".Contains(c.ToString()))
                    return false;
            }
            return true;
        }
        public static DialogResult AskIfSure(string Caption, string Message)
        {
            // No is the default button, so pressing Enter declines.
            DialogResult dlgRes = MessageBox.Show(Message, Caption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                     MessageBoxDefaultButton.Button2);
            return dlgRes;
        }
        public static void DisplayMessage(string Message)
        {
            GenericDialog gDlg =
                new GenericDialog(GenericDialog.DialogMode.Ok, Message);
            gDlg.ShowDialog();
            // ShowDialog is modal, so Close runs only after the user dismisses the dialog.
            gDlg.Close();
        }

        public static void LoadAccounts(ListBox lst, bool AllowTotalLoad)
        {    
            lst.Items.Clear();
            ArrayList accs = Settings.GetAccounts();
            ArrayList al = new ArrayList();
            foreach (Settings.Account a in accs)
            {
                // When a balance is shown, the account file is fully loaded, sorted and totalled
                // just to build the list text, for example "Checking  $12.50". A missing file
                // contributes only the placeholder row, whose empty state keeps it out of the
                // total.
                if (AllowTotalLoad && a.PreviewBalance)
                {
                     al = LoadCSVIntoArrayList(FnBag.TranslatedFilename(a.Filename));
                     lst.Items.Add(a.Name + "  " + FnBag.GetCurrentTotal(al)); 
                    
                }
                else
                    lst.Items.Add(a.Name);
            }
        }

        public static string ColorToHex(Color c)
        {
            string R = DecimalToHex(c.R, 2);
            string G = DecimalToHex(c.G, 2);
            string B = DecimalToHex(c.B, 2);
            return R + G + B;
        }
        public static string DecimalToHex(int i, int MinLength)
        {
            // Hex digits are uppercase and left-padded with zeros to MinLength. Longer values are
            // kept whole, so 10 gives "0A" and 255 gives "FF", and a colour of 10, 255, 0 becomes
            // "0AFF00".
            string h = i.ToString("X");
            h = h.Trim();
            while (h.Length < MinLength)
                h = "0" + h;
            return h;
        }
        public static Color HexStringToColor(string hc)
        {
            // Only exactly six characters are parsed, so a leading '#' makes the length seven and
            // gives Gray. Six characters that are not hex make int.Parse throw.
            if (hc.Length == 6) // RGB
            {
               
                string hexR = hc.Substring(0, 2);
                string hexG = hc.Substring(2, 2);
                string hexB = hc.Substring(4, 2);
                int R = int.Parse(hexR, System.Globalization.NumberStyles.HexNumber);
                int G = int.Parse(hexG, System.Globalization.NumberStyles.HexNumber);
                int B = int.Parse(hexB, System.Globalization.NumberStyles.HexNumber);
                return Color.FromArgb(R, G, B);
            }
            return Color.Gray;
        }

        public static string GetNameFromCategoryValue(string value)
        {
            ArrayList cats = Settings.GetCategories();
            foreach (Settings.Category c in cats)
            {
                // The first category whose Value matches wins. An empty string is returned when
                // none match.
                if (c.Value == value) return c.Name;
            }
            return "";
        }
        public static string GetSelectedValueFromHash(Hashtable h, ComboBox cbo)
        {
            // The combo box shows hashtable keys. The selected text is looked up among them to
            // return its stored value, or an empty string when nothing is selected or no key
            // matches.
            string selectedName = cbo.SelectedItem == null ? "" : cbo.SelectedItem.ToString();
            foreach (string k in h.Keys)
            {
                if (k == selectedName) return h[k].ToString();
            }
            return "";
        }
    }
    class IsortTransactionState : IComparer
    {
        int IComparer.Compare(object a, object b)
        {
            Settings.TransactionState ts1 = (Settings.TransactionState)a;
            Settings.TransactionState ts2 = (Settings.TransactionState)b;
            // Orders transaction states by Name with culture-sensitive comparison, not by their
            // Value.
            return string.Compare(ts1.Name, ts2.Name);
        }
    }
    class IsortDateTime : IComparer
    {
        /// <summary>
        /// Rows are ordered by ascending date. On the same date the larger amount comes first, so
        /// 20 sorts before 5, which keeps deposits ahead of withdrawals within a day. Both rows'
        /// date and amount fields must parse or the sort throws.
        /// </summary>
        int IComparer.Compare(object a, object b)
        {
            string cmd1 = (string)a;
            string cmd2 = (string)b;
            string[] parts = cmd1.Split('\t');
            string[] parts2 = cmd2.Split('\t');
            DateTime dt1 = Convert.ToDateTime(parts[FnBag.ACCOUNTDate]);
            DateTime dt2 = Convert.ToDateTime(parts2[FnBag.ACCOUNTDate]);
            int res = DateTime.Compare(dt1, dt2);
            if (res == 0)
            {
                decimal d1 = Convert.ToDecimal(parts[FnBag.ACCOUNTAmount]);
                decimal d2 = Convert.ToDecimal(parts2[FnBag.ACCOUNTAmount]);
                if (d1 > d2)
                    return -1;
                else if (d1 == d2)
                    return 0;
                else
                    return 1;
            }
            else
                return res;

        }
    }
}
