/*
 * Defines the dash prefixes for options and the ordinal string comparison modes, case-insensitive
 * and case-sensitive.
 */
using System;

namespace Rebex.CmdParse
{
	internal static class Constants
	{
		public const string LongPrefix = "--";
		public const string ShortPrefix = "-";
		public const string AltPrefix = "--";
		/// <summary>
		/// Ordinal comparisons ignore culture, so matching gives the same result under any system
		/// locale.
		/// </summary>
		public const StringComparison IgnoreCase = StringComparison.OrdinalIgnoreCase;
		public const StringComparison CaseSensitive = StringComparison.Ordinal;
	}
}
