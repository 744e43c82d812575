/*
 * Reads a folder list with byflf.jmcvy, wrapping a miney failure in GraphException with the raw
 * content, then maps each element of "value" through JsonFolderParser.ParseFolder.
 */
namespace alvodor
{
	internal static class JsonListFoldersParser
	{
		public static GraphFolderListing Parse(string content)
		{
			byflf response;
			try
			{
				response = byflf.jmcvy(content);
			}
			catch (miney e)
			{
				throw Rebex.Net.GraphException.qmvyr("Invalid Graph API response.", e, content);
			}

			GraphFolderListing listing = new GraphFolderListing();
			foreach (aiojf folderResponse in response["value"])
			{
				listing.Folders.Add(JsonFolderParser.ParseFolder(folderResponse));
			}

			return listing;
		}
	}
}
