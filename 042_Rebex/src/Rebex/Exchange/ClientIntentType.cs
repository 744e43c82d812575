/*
 * Client intent for an item; Intent, ItemVersion and WouldRepair have no Specified flags, unlike
 * PredictedAction.
 */
namespace Rebex.Exchange
{
	internal class ClientIntentType
	{
		public ItemIdType Item;

		public int Intent;

		public int ItemVersion;

		public bool WouldRepair;

		public ClientIntentMeetingInquiryActionType PredictedAction;

		public bool PredictedActionSpecified;
	}
}
