/*
 * Holds shared option prefixes and ordinal comparison modes, with and without case sensitivity.
 */
using System;

namespace Rebex.CmdParse
{
	internal static class ParserConstants
	{
		public const string LongOptionPrefix = "--";
		public const string ShortOptionPrefix = "-";
		/// <summary>
		/// The end-of-options marker is the same string as the long prefix.
		/// </summary>
		public const string EndOfOptions = LongOptionPrefix;
		public const StringComparison IgnoreCaseComparison = StringComparison.OrdinalIgnoreCase;
		public const StringComparison CaseSensitiveComparison = StringComparison.Ordinal;
	}
}
