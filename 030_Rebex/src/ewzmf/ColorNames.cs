using System.Collections.Generic;

namespace ewzmf
{
	/// <summary>
	/// Static lookup tables keyed by color name; both fields start null and must be filled before
	/// use.
	/// </summary>
	internal class ColorNames
	{
		/// <summary>
		/// A dictionary from color names to ANSI colors they correspond to (as integers).
		/// </summary>
		internal static Dictionary<string, int> AnsiColors;

		/// <summary>
		/// A dictionary from color names to integers 0-15 they correspond to (as integers).
		/// </summary>
		internal static Dictionary<string, int> ConsoleColors;
	}
}
