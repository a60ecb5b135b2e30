/*
 * Orders tab-separated rows by their description field, ignoring case, so that "apple" sorts
 * before "Banana"; report lists use it.
 */
using System;
using System.Collections;

namespace Cents2Sense
{
	internal class IsortDescription : IComparer
	{
		int IComparer.Compare(object a, object b)
		{
			string item1 = (string)a;
			string item2 = (string)b;
			string[] Fields = item1.Split('\t');
			string[] OtherFields = item2.Split('\t');
			string desc = Fields[FnBag.ACCOUNTDescription];
			string desc2 = OtherFields[FnBag.ACCOUNTDescription];
			return string.Compare(desc, desc2, true);
		}

    }
}
