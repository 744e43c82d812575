/*
 * Holds option prefixes and ordinal string comparison modes shared across the parser.
 */
using System;


namespace CmdParse
{
	internal static class Constants
	{
		public const string LongOptionPrefix = "--";
		public const string ShortOptionPrefix = "-";
		/// <summary>
		/// Options default to the long "--" prefix.
		/// </summary>
		public const string DefaultOptionPrefix = LongOptionPrefix;
		public const StringComparison IgnoreCaseComparison = StringComparison.OrdinalIgnoreCase;
		public const StringComparison CaseSensitiveComparison = StringComparison.Ordinal;
	}
}
