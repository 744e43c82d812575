/*
 * Returns an instance found by its combined key or creates and passes a new one to oqtuw.phrva,
 * and writes an empty XML element when ecksa is set.
 */
using Rebex;
using Rebex.Net;
using System.Xml;

namespace wvrtm
{
	internal class SearchFolderTraversal : ncnvr
	{
		
		public static SearchFolderTraversal GetOrCreate (string name, string uri_root)
		{
			// Key joins root and name, e.g. "r" and "a" give "r/a".
			var item = oqtuw.trnbg<SearchFolderTraversal> (uri_root + "/" + name);
			if (item == null)
			{

				item = new SearchFolderTraversal (name, uri_root);
				oqtuw.phrva (item);
			}
			return item;
		}

		public SearchFolderTraversal (string name, string uri_root)
			: base (name, uri_root)
		{
		}

		public void WriteXml (XmlWriter p0, fjkxp p1)
		{
			if (ecksa != null)
			{
				p0.WriteStartElement (vyxpf.hubki (ginua), ecksa, ginua);
			}
			// Same ecksa check as above, so the element is opened and closed together and has no
			// content.
			if (ecksa != null)
			{
				p0.WriteEndElement ();
			}
		}

	}
}
