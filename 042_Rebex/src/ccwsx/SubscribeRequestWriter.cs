/*
 * Writes a Subscribe request as XML: an optional wrapper element, a SubscribeToAllFolders flag
 * when snaba is set, a FolderIds list, an EventTypes list and a Watermark. GetOrCreate reuses
 * instances stored in igtto.
 */
using System.Xml;
using Rebex;

namespace ccwsx
{
	/// <summary>
	/// This class represents the Subscribe operation request in the EWS API.
	/// </summary>
	class SubscribeRequestWriter : ugydj
	{
		klmyt distinguishedFolderIdWriter;
		ctxjj folderIdWriter;

		public static SubscribeRequestWriter GetOrCreate(string x_uri, string x_element)
		{
			// The lookup key is element, slash, URI. For example, element "Subscribe" and URI "u"
			// give "Subscribe/u".
			SubscribeRequestWriter r = ( SubscribeRequestWriter )igtto.afuul<SubscribeRequestWriter>(x_element + "/" + x_uri);

			if (r == null)
			{
				r = new SubscribeRequestWriter(x_uri, x_element);
				// The new instance is registered so later calls with the same key can find it.
				igtto.fzwoy(r);

			}
			return r;
		}

		public SubscribeRequestWriter(string x_uri, string x_element): base(x_uri, x_element)
		{
		}

		public void Write(System.Xml.XmlWriter x_writer, zjvgp x_op)
		{
			// The start tag and the end tag below share this null check, so they stay balanced.
			if (this.udodl != null)
				x_writer.WriteStartElement(ywwfn.wtylz(this.azrfd), this.udodl, this.azrfd);

			if (x_op.snaba)
			{
				uuqxi.rizsv(x_writer, x_op.gvtit, "SubscribeToAllFolders", "http://schemas.microsoft.com/exchange/services/2006/types", ifqnb.xlvfi);
			}

			if (x_op.azbre != null)
			{
				x_writer.WriteStartElement("t", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/types");

				foreach (dzfyy folderId in x_op.azbre)
				{
					// The exact type match means a subclass of ahfxe or esavd matches neither
					// branch and writes nothing.
					if (folderId.GetType() == typeof(ahfxe))
					{
						// The field is reassigned on every matching iteration.
						distinguishedFolderIdWriter = klmyt.jjdba("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						distinguishedFolderIdWriter.cmilg(x_writer, (ahfxe)folderId);
					}
					if (folderId.GetType() == typeof(esavd))
					{
						folderIdWriter = ctxjj.jyypn("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						folderIdWriter.cmilg(x_writer, (esavd)folderId);
					}
				}
				x_writer.WriteEndElement();
			}

			if (x_op.ybzfb != null)
			{
				x_writer.WriteStartElement("t", "EventTypes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (tafxq eventType in x_op.ybzfb)
				{
					uuqxi.ymadl(x_writer, eventType, "EventType", "http://schemas.microsoft.com/exchange/services/2006/types", ifqnb.alwnb);
				}
				x_writer.WriteEndElement();
			}
			
			uuqxi.czhtz(x_writer, x_op.dvawe, "Watermark", "http://schemas.microsoft.com/exchange/services/2006/types", ifqnb.alwnb);

			if (this.udodl != null)
				x_writer.WriteEndElement();
		}
	}
}
