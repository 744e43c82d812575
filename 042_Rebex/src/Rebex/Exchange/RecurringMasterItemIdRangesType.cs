/*
 * Item id with an Id and ChangeKey plus an array of occurrence ranges.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class RecurringMasterItemIdRangesType:ItemIdType
	{
		public OccurrencesRangeType[] Ranges;
	}
}
