/*
 * Shared prefix constants and comparisons: long names match ordinally ignoring case, short names
 * ordinally with exact case.
 */
using System;

namespace Rebex.CmdParse
{
	static class Strings
	{
		public const string LongPrefix = "--";
		public const string ShortPrefix = "-";
		public const string Help = "--";
		public const StringComparison LongComparison = StringComparison.OrdinalIgnoreCase;
		public const StringComparison ShortComparison = StringComparison.Ordinal;
	}
}
