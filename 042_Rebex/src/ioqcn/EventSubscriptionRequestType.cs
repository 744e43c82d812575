/*
 * Base for the pull and push subscription requests, holding a folder, oxtsb event types and an
 * all-folders flag.
 */
namespace ioqcn
{
	internal class EventSubscriptionRequestType : pyhvi
	{
		public msrnk FolderId;

		public oxtsb[] EventTypes;

		public bool SubscribeToAllFolders;

		public bool SubscribeToAllFoldersSpecified;
	}
}
