/*
 * Writes a gkhvs value as XML. It optionally opens a wrapping element, writes the base part
 * through a bpjhc writer, then writes ItemShape through an hkqzw writer and a FoldersToIgnore list
 * of folder ids. Next come MaxItemsToReturn, SortOrder and MailboxScope, then a Conversations list
 * written by kblrc writers. Child writers are taken from their static factories at the point of
 * use and stored in fields, so each field keeps the last writer used. xwkkv finds an instance with
 * wdrjs.pbdvx under namespace/elementName, or creates one and hands it to wdrjs.qcusm.
 */
using System.Xml;

namespace rtuin
{
	internal class qnpgz : fsdzc<rtuin.gkhvs>
	{
		bpjhc baseWriter;
		rtuin.hkqzw itemShapeWriter;
		rtuin.yswcl distinguishedFolderIdWriter;
		rtuin.frcnl folderIdWriter;
		rtuin.kblrc conversationWriter;

		public static rtuin.qnpgz xwkkv(string elementName, string xmlNamespace)
		{
			var instance = wdrjs.pbdvx<rtuin.qnpgz>(string.Concat(xmlNamespace, "/", elementName));
			if (!((instance == null ? false : true)))
			{
				instance = new rtuin.qnpgz(elementName, xmlNamespace);

				wdrjs.qcusm(instance);
			}

			return instance;
		}

		public qnpgz(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = rtuin.bpjhc.ppsao(null, xmlNamespace);
		}

		public override void yybsn(System.Xml.XmlWriter writer, rtuin.gkhvs value)
		{
			if (roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}

			baseWriter.dresv(writer, value);

			// ItemShape is written only when tbcpy is non-null, and it goes in the messages
			// namespace.
			if (!(value.tbcpy == null))
			{
				var created = rtuin.hkqzw.qsfoq("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				itemShapeWriter = created;
				itemShapeWriter.yybsn(writer, value.tbcpy);
			}

			if (!(value.tdvan == null))
			{
				writer.WriteStartElement("m", "FoldersToIgnore", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// Each entry is matched by exact runtime type against mgxrw and fuidz. Entries of
				// any other type write nothing, and a null entry throws on GetType. A null tdvan
				// omits FoldersToIgnore, while an empty tdvan still writes the empty element.
				foreach (rtuin.htffo item in value.tdvan)
				{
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

			// Each of the next three values has its own boolean guard. For example, with yabdn
			// false and asrer true, only SortOrder is written, and zidsm is ignored.
			if (!(value.yabdn == false))
			{
				vjliv.wtpxv(writer, value.zidsm, "MaxItemsToReturn", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			if (!(value.asrer == false))
			{
				vjliv.oiknc(writer, value.agqbj, "SortOrder", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			if (!(value.qtaol == false))
			{
				vjliv.oiknc(writer, value.lwfjs, "MailboxScope", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			// Every lcotv in hzlzq becomes one Conversation element in the types namespace inside
			// Conversations. A null hzlzq omits the wrapper.
			if (!(value.hzlzq == null))
			{
				writer.WriteStartElement("m", "Conversations", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (rtuin.lcotv item in value.hzlzq)
				{
					var created = rtuin.kblrc.nvqny("Conversation", "http://schemas.microsoft.com/exchange/services/2006/types");
					conversationWriter = created;
					conversationWriter.yybsn(writer, item);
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
