/*
 * Holds the shared flag prefix strings and the ordinal string comparison modes, with and without
 * case sensitivity.
 */
using System;

namespace Rebex.CmdParse
{
	internal static class CommandLineParserConstants
	{
		public const string LongFlagPrefix = "--";
		public const string ShortFlagPrefix = "-";
		/// <summary>
		/// Same string as LongFlagPrefix.
		/// </summary>
		public const string EndOfFlags = "--";
		public const StringComparison IgnoreCaseComparison = StringComparison.OrdinalIgnoreCase;
		public const StringComparison CaseSensitiveComparison = StringComparison.Ordinal;
	}
}
