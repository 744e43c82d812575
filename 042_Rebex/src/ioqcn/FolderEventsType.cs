/*
 * Request data naming one msrnk folder and the oxtsb event types for it.
 */
namespace ioqcn
{
	internal class FolderEventsType : pyhvi
	{
		public msrnk FolderId;

		public oxtsb[] EventTypes;
	}
}
