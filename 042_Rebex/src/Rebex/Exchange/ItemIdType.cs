/*
 * Item id given as Id and ChangeKey strings; RecurringMasterItemIdRangesType extends it.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class ItemIdType:BaseItemIdType
	{
		public string Id;

		public string ChangeKey;
	}
}
