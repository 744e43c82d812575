/*
 * Occurrence id given by a recurring master id, a ChangeKey and an InstanceIndex.
 */
namespace Rebex.Exchange
{
	internal class OccurrenceItemIdType:BaseItemIdType
	{
		public string RecurringMasterId;

		public string ChangeKey;

		public int InstanceIndex;
	}
}
