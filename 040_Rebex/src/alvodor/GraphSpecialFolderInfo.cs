/*
 * Holds four strings for a folder: its id, well-known name, display name and parent folder id; the
 * setters store values unchecked and the class keeps no other state.
 */
namespace alvodor
{
	internal class GraphSpecialFolderInfo
	{
		private string id;
		public string Id
		{
			get { return id; }
			set { id = value; }
		}

		private string wellKnownName;
		public string WellKnownName
		{
			get { return wellKnownName; }
			set { wellKnownName = value; }
		}

		private string displayName;
		public string DisplayName
		{
			get { return displayName; }
			set { displayName = value; }
		}

		private string parentFolderId;
		public string ParentFolderId
		{
			get { return parentFolderId; }
			set { parentFolderId = value; }
		}
	}
}
