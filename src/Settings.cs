using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;

namespace Cents2Sense
{
	/// <summary>
	/// The accounts, transaction states, categories and options, kept in one XML file beside the
	/// program. The file is read on first use and written whole by WriteSettingsFile.
	/// </summary>
	public class Settings
	{
		public class Account
		{
			public string Name;
			public string Filename;
			public bool PreviewBalance;
			/// <summary>
			/// RRGGBB text, as FnBag.ColorToHex gives it.
			/// </summary>
			public string BackgroundColor;
		}
		public class TransactionState
		{
			public string Name;
			/// <summary>
			/// One character: the register stores only the first.
			/// </summary>
			public string Value;
			public bool IncludeInTotals;
		}
		public class Category
		{
			public string Name;
			/// <summary>
			/// The text a description carries between [ and ], e.g. "H" in "Rent [H]".
			/// </summary>
			public string Value;
		}
		public class Option
		{
			[XmlAttribute] public string Name;
			[XmlAttribute] public string Value;
		}

		private const string SettingsFilename = "Settings.xml";
		private static Settings mCurrent = null;

		[XmlArrayItem(typeof(Account))] public ArrayList Accounts = new ArrayList();
		[XmlArrayItem(typeof(TransactionState))] public ArrayList TransactionStates = new ArrayList();
		[XmlArrayItem(typeof(Category))] public ArrayList Categories = new ArrayList();
		[XmlArrayItem(typeof(Option))] public ArrayList Options = new ArrayList();

		private static Settings Current
		{
			get
			{
				if (mCurrent == null)
				{
					using (StreamReader sr = new StreamReader(FnBag.TranslatedFilename(SettingsFilename)))
					{
						mCurrent = (Settings)new XmlSerializer(typeof(Settings)).Deserialize(sr);
					}
				}
				return mCurrent;
			}
		}

		/// <summary>
		/// A copy, so a caller's changes count only once handed back to SetAccounts.
		/// </summary>
		public static ArrayList GetAccounts()
		{
			return new ArrayList(Current.Accounts);
		}

		public static void SetAccounts(ArrayList accounts)
		{
			Current.Accounts = new ArrayList(accounts);
		}

		public static ArrayList GetTransactionStates()
		{
			ArrayList al = new ArrayList(Current.TransactionStates);
			al.Sort(new IsortTransactionState());
			return al;
		}

		public static ArrayList GetCategories()
		{
			ArrayList al = new ArrayList(Current.Categories);
			al.Sort(new IsortCategories());
			return al;
		}

		/// <summary>
		/// Null when the option was never set.
		/// </summary>
		public static string GetSetting(string name)
		{
			foreach (Option o in Current.Options)
				if (o.Name == name) return o.Value;
			return null;
		}

		public static void SetSetting(string name, string value)
		{
			foreach (Option o in Current.Options)
			{
				if (o.Name == name)
				{
					o.Value = value;
					return;
				}
			}
			Option option = new Option();
			option.Name = name;
			option.Value = value;
			Current.Options.Add(option);
		}

		public static void WriteSettingsFile()
		{
			using (StreamWriter sw = new StreamWriter(FnBag.TranslatedFilename(SettingsFilename), false))
			{
				new XmlSerializer(typeof(Settings)).Serialize(sw, Current);
			}
		}
	}
}
