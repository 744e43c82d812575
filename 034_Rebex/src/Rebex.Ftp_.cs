using System.Collections.Generic;

// Lookup tables.
internal class FZT
{
	/// <summary>
	/// String lookup tables; nothing here fills them.
	/// </summary>
	internal static Dictionary<string, int> KC;  // Lookup table with strings
	internal static Dictionary<string, int> RC;  // Lookup table with strings
	internal static Dictionary<string, int> ZC;  // Lookup table with strings
}
