/*
 * Writes an xnhss as an optional SubscribeToAllFolders flag, a FolderIds list and an EventTypes
 * list inside the optional uhbjz wrapper. It emits the same elements as aoqoh.qvjvr, minus
 * Watermark. It reads them from xnhss's own members and is a standalone nchqh writer rather than a
 * shared helper.
 */
using System.Xml;

namespace alvodor
{
	internal class nnfsl : nchqh<xnhss>
    {
        private bniss distinguishedFolderIdWriter;
        private objhy folderIdWriter;
		public static nnfsl gwkjl(string elementName, string namespaceUri)
		{
			nnfsl instance = cilai.uohqr<nnfsl>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new nnfsl(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public nnfsl(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(XmlWriter writer, xnhss value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			// ikbjb gates the flag; pwhpn is written only when ikbjb is true.
			if (value.ikbjb)
			{
				nvzew.faipr(writer, value.pwhpn, "SubscribeToAllFolders", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}

			// Entries are matched by exact runtime type: ewkjg goes to a DistinguishedFolderId
			// writer, jjddm to a FolderId writer, and any other type is skipped without output. A
			// null phxhz omits FolderIds; an empty one writes it empty.
			if (value.phxhz != null)
			{
				writer.WriteStartElement("t", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (ulacp folderId in value.phxhz)
				{
					if (folderId.GetType() == typeof(ewkjg))
					{
						this.distinguishedFolderIdWriter = bniss.pucrm("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.distinguishedFolderIdWriter.jsriw(writer, ((ewkjg)folderId));
					}
					if (folderId.GetType() == typeof(jjddm))
					{
						this.folderIdWriter = objhy.vinwc("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.folderIdWriter.jsriw(writer, ((jjddm)folderId));
					}
				}
				writer.WriteEndElement();
			}

			// Each muwbs becomes one EventType child, in collection order; a null quvuq omits
			// EventTypes.
			if (value.quvuq != null)
			{
				writer.WriteStartElement("t", "EventTypes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (muwbs eventType in value.quvuq)
				{
					nvzew.cnbca(writer, eventType, "EventType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}
				writer.WriteEndElement();
			}

			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
