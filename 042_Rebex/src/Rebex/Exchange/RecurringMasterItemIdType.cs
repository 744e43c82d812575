/*
 * Id given as an OccurrenceId string with a ChangeKey.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class RecurringMasterItemIdType:BaseItemIdType
	{
		public string OccurrenceId;

		public string ChangeKey;
	}
}
