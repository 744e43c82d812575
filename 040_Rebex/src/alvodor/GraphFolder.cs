/*
 * Holds one mail folder's fields as JsonFolderParser.ParseFolder fills them, each from its own
 * key; the counts, size and hidden flag are nullable, so a value never set stays null rather than
 * reading as zero or false.
 */
namespace alvodor
{
	internal class GraphFolder
	{
		private string id;
		public string Id
		{
			get { return id; }
			set { id = value; }
		}

		private string parentFolderId;
		public string ParentFolderId
		{
			get { return parentFolderId; }
			set { parentFolderId = value; }
		}

		private string displayName;
		public string DisplayName
		{
			get { return displayName; }
			set { displayName = value; }
		}

		/// <summary>
		/// Kept as int? while the item counts and size are long?, matching the casts
		/// JsonFolderParser applies to each key.
		/// </summary>
		private int? childFolderCount;
		public int? ChildFolderCount
		{
			get { return childFolderCount; }
			set { childFolderCount = value; }
		}

		private long? unreadItemCount;
		public long? UnreadItemCount
		{
			get { return unreadItemCount; }
			set { unreadItemCount = value; }
		}

		private long? totalItemCount;
		public long? TotalItemCount
		{
			get { return totalItemCount; }
			set { totalItemCount = value; }
		}

		private long? sizeInBytes;
		public long? SizeInBytes
		{
			get { return sizeInBytes; }
			set { sizeInBytes = value; }
		}

		private bool? isHidden;
		public bool? IsHidden
		{
			get { return isHidden; }
			set { isHidden = value; }
		}
	}
}
