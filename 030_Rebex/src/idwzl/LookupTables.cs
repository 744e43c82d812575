/*
 * Two static string-to-int tables with no initializer, so both stay null until assigned.
 */
using System.Collections.Generic;

namespace idwzl
{
	internal class LookupTables
	{
		internal static Dictionary<string, int> FirstTable;

		internal static Dictionary<string, int> SecondTable;
	} // class LookupTables
} // namespace idwzl
