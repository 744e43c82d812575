/*
 * Shared compile-time constants for option prefixes, the end-of-options marker and ordinal string
 * comparison modes.
 */
using System;

namespace CmdParse {
	internal static class ParserConstants {
		public const string LongOptionPrefix = "--";
		public const string ShortOptionPrefix = "-";
		/// <summary>
		/// Same text as LongOptionPrefix, so the text alone cannot tell the two apart.
		/// </summary>
		public const string EndOfOptionsMarker = "--";
		public const StringComparison IgnoreCaseComparison = StringComparison.OrdinalIgnoreCase;
		public const StringComparison ExactComparison = StringComparison.Ordinal;
	}
}
