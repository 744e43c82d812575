/*
 * Converts six FreeBusyViewType names to their members by exact string match and throws
 * InvalidOperationException for anything else.
 */
using EwsSchema;
using System;

namespace EwsEnumParsing
{
	internal class FreeBusyViewTypeParser
	{
		public static FreeBusyViewType Parse(string value)
		{
			switch (value)
			{
				case "None":
					return FreeBusyViewType.None;
				case "MergedOnly":
					return FreeBusyViewType.MergedOnly;
				case "FreeBusy":
					return FreeBusyViewType.FreeBusy;
				// Each merged variant has its own case, and the switch compares whole strings, so
				// "FreeBusyMerged" never resolves to FreeBusy.
				case "FreeBusyMerged":
					return FreeBusyViewType.FreeBusyMerged;
				case "Detailed":
					return FreeBusyViewType.Detailed;
				case "DetailedMerged":
					return FreeBusyViewType.DetailedMerged;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'FreeBusyViewType'.", new object[]
			{
				value
			}));
		}
	}
}
