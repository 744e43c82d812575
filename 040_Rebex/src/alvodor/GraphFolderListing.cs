/*
 * Collects GraphFolder objects; JsonListFoldersParser.Parse appends one per entry of "value" to
 * the list created empty here.
 */
using System.Collections.Generic;

namespace alvodor
{
	internal class GraphFolderListing
	{
		private List<GraphFolder> folders;
		public List<GraphFolder> Folders
		{
			get { return folders; }
			set { folders = value; }
		}

		public GraphFolderListing()
		{
			Folders = new List<GraphFolder>();
		}
	}
}
