/*
 * Abstract base for ItemIdType, OccurrenceItemIdType, RecurringMasterItemIdType,
 * RequestAttachmentIdType and RootItemIdType.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal abstract class BaseItemIdType
	{
	}
}
