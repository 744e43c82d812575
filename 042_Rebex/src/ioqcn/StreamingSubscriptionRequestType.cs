/*
 * Event types, a folder and an all-folders flag, with no Specified companion field.
 */
namespace ioqcn
{
	internal class StreamingSubscriptionRequestType : pyhvi
	{
		public oxtsb[] EventTypes;

		public msrnk FolderId;

		public bool SubscribeToAllFolders;
	}
}
