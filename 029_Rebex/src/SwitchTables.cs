/*
 * Declares thirteen static string-to-int dictionaries without initializers. Each one stays null
 * until other code assigns it, so a lookup before then throws NullReferenceException.
 */
using System.Collections.Generic;


internal class SwitchTables
{
	internal static Dictionary<string, int> Table1;
	internal static Dictionary<string, int> Table2;
	internal static Dictionary<string, int> Table3;
	internal static Dictionary<string, int> Table4;
	internal static Dictionary<string, int> Table5;
	internal static Dictionary<string, int> Table6;
	internal static Dictionary<string, int> Table7;
	internal static Dictionary<string, int> Table8;
	internal static Dictionary<string, int> Table9;
	internal static Dictionary<string, int> Table10;
	internal static Dictionary<string, int> Table11;
	internal static Dictionary<string, int> Table12;
	internal static Dictionary<string, int> Table13;
}
