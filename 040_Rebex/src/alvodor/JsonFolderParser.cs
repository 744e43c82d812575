/*
 * Builds a GraphFolder from an aiojf object, reading each field by its key with an explicit cast;
 * Parse first turns a string into that object with aiojf.kquug, while JsonListFoldersParser calls
 * ParseFolder directly for each list entry.
 */
namespace alvodor
{
	internal static class JsonFolderParser
	{
		public static GraphFolder Parse(string content)
		{
			aiojf response = aiojf.kquug(content);
			return ParseFolder(response);
		}

		public static GraphFolder ParseFolder(aiojf response)
		{
			GraphFolder folder = new GraphFolder();
			folder.Id = (string)response["id"];
			folder.ParentFolderId = (string)response["parentFolderId"];
			folder.DisplayName = (string)response["displayName"];
			folder.ChildFolderCount = (int?)response["childFolderCount"];
			folder.UnreadItemCount = (long?)response["unreadItemCount"];
			folder.TotalItemCount = (long?)response["totalItemCount"];
			folder.SizeInBytes = (long?)response["sizeInBytes"];
			folder.IsHidden = (bool?)response["isHidden"];
			return folder;
		}
	}
}
