/*
 * Returns one cached folder per root and subpath, creating and caching it on a miss, and writes a
 * folder as an empty XML element named by its key.
 */
using System.Xml;
using Rebex.Net;

namespace Rebex.Mail.Ews
{
	internal class BaseFolder:PathItem
	{
		public static BaseFolder GetOrCreate(string subpath, string rootpath)
		{
			BaseFolder folder = PathCache.Find<BaseFolder>(rootpath + "/" + subpath);

			if (folder == null)
			{
				folder = new BaseFolder(subpath, rootpath);
				PathCache.Add(folder);
			}

			return folder;
		}

		public BaseFolder(string path, string root)
			: base(path, root)
		{
		}

		public void WriteXml(XmlWriter writer, ErrorInfo error)
		{
			// A null key writes nothing at all.
			if (key != null)
				writer.WriteStartElement(XmlNamespaces.GetPrefix(doc_name), key, doc_name);

			if (key != null)
				writer.WriteEndElement();
		}
	}
}
