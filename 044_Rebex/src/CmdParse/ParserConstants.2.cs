/*
 * Shared option prefixes and ordinal string comparison modes, which are culture-independent.
 */
using System;

namespace CmdParse
{
	internal static class ParserConstants
	{
		public const string LongOptionPrefix = "--";
		public const string ShortOptionPrefix = "-";
		/// <summary>
		/// Same text as LongOptionPrefix.
		/// </summary>
		public const string EndOfOptionsMarker = "--";
		public const StringComparison IgnoreCaseComparison = StringComparison.OrdinalIgnoreCase;
		public const StringComparison CaseSensitiveComparison = StringComparison.Ordinal;
	}
}
