/*
 * Writes a kigaa value as XML. It optionally opens a wrapping element, writes the base part
 * through a bpjhc writer, then writes ReadFlag and SuppressReadReceipts, then a FolderIds list.
 * Each FolderIds entry goes by its exact runtime type either to a yswcl writer as
 * DistinguishedFolderId or to an frcnl writer as FolderId. Each child writer is fetched from its
 * factory per item and left in its field. wiagm finds an instance with wdrjs.pbdvx under
 * namespace/elementName, or creates one and hands it to wdrjs.qcusm.
 */
using System.Xml;

namespace rtuin
{
	internal class oflit : fsdzc<rtuin.kigaa>
	{
		bpjhc baseWriter;
		rtuin.yswcl distinguishedFolderIdWriter;
		rtuin.frcnl folderIdWriter;

		public static rtuin.oflit wiagm(string elementName, string xmlNamespace)
		{
			var instance = wdrjs.pbdvx<rtuin.oflit>(string.Concat(xmlNamespace, "/", elementName));
			if (!((instance == null ? false : true)))
			{
				instance = new rtuin.oflit(elementName, xmlNamespace);

				wdrjs.qcusm(instance);
			}

			return instance;
		}

		public oflit(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = rtuin.bpjhc.ppsao(null, xmlNamespace);
		}

		public override void yybsn(System.Xml.XmlWriter writer, rtuin.kigaa value)
		{
			if (roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}

			baseWriter.dresv(writer, value);

			// Both flags are written on every call, with no specified-flag guard.
			vjliv.eycbg(writer, value.haccn, "ReadFlag", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			vjliv.eycbg(writer, value.fsaln, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);

			// A null tdonx omits FolderIds, and an empty tdonx still writes the empty element.
			if (!(value.tdonx == null))
			{
				writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (rtuin.htffo item in value.tdonx)
				{
					// These are exact runtime type tests. An htffo that is neither mgxrw nor
					// fuidz, or is a subclass of either, adds nothing to FolderIds. A null entry
					// throws on GetType.
					if (item.GetType() == typeof(rtuin.mgxrw))
					{
						var created = rtuin.yswcl.nkoyo("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						distinguishedFolderIdWriter = created;
						distinguishedFolderIdWriter.yybsn(writer, (rtuin.mgxrw)item);
					}

					if (item.GetType() == typeof(rtuin.fuidz))
					{
						var created = rtuin.frcnl.hsxhi("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						folderIdWriter = created;
						folderIdWriter.yybsn(writer, (rtuin.fuidz)item);
					}
				}

				writer.WriteEndElement();
			}

			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
