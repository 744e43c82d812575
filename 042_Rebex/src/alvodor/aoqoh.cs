/*
 * Writes the child elements shared by two request writers: an optional SubscribeToAllFolders flag,
 * a FolderIds list, an EventTypes list and Watermark. Each FolderIds entry goes to a
 * DistinguishedFolderId or FolderId writer, chosen by its runtime type. bfffh and usegq each hold
 * one instance, fetched with a null element name. They call qvjvr between their own start and end
 * calls, then add their own trailing elements.
 */
using System.Xml;

namespace alvodor
{
	internal class aoqoh : cqnpr
    {
        private bniss distinguishedFolderIdWriter;
        private objhy folderIdWriter;
		/// <summary>
		/// Looks up a writer under the key namespaceUri + "/" + elementName, so "Foo" in namespace
		/// "ns" gives "ns/Foo". A null elementName concatenates as empty, giving "ns/". Only a null
		/// lookup result leads to constructing and registering a new instance with cilai.mmgtf.
		/// </summary>
		public static aoqoh wdpwu(string elementName, string namespaceUri)
		{
			aoqoh instance = cilai.uohqr<aoqoh>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new aoqoh(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public aoqoh(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public void qvjvr(XmlWriter writer, lrfjg value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			// pplmd alone decides whether SubscribeToAllFolders appears; kblsq only supplies its
			// content.
			if (value.pplmd)
			{
				nvzew.faipr(writer, value.kblsq, "SubscribeToAllFolders", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}

			// A null tqbcp omits FolderIds, while an empty one still writes an empty FolderIds
			// element. Types are compared exactly, so an entry whose runtime type is neither ewkjg
			// nor jjddm writes nothing.
			if (value.tqbcp != null)
			{
				writer.WriteStartElement("t", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (ulacp folderId in value.tqbcp)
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

			if (value.aoceg != null)
			{
				writer.WriteStartElement("t", "EventTypes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (muwbs eventType in value.aoceg)
				{
					nvzew.cnbca(writer, eventType, "EventType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}
				writer.WriteEndElement();
			}
			// Watermark is passed on every call with no gate and is always the last child.
			nvzew.ahnxp(writer, value.akxcs, "Watermark", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			// Must mirror the conditional start so the wrapper opened above, and only that one, is
			// closed.
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
