/*
 * Writes an hwtzq value as XML. It optionally opens a wrapping element, writes the base part
 * through a bpjhc writer, then writes a Mailboxes list of LegacyDN strings. After that come
 * PageSize, PageItemReference, PageDirection and SearchArchiveOnly. qnzfv finds an instance with
 * wdrjs.pbdvx under namespace/elementName, or builds one and passes it to wdrjs.qcusm.
 */
using System.Xml;

namespace rtuin
{
	internal class qzojy : fsdzc<rtuin.hwtzq>
	{
		bpjhc baseWriter;

		public static rtuin.qzojy qnzfv(string elementName, string xmlNamespace)
		{
			var instance = wdrjs.pbdvx<rtuin.qzojy>(string.Concat(xmlNamespace, "/", elementName));
			if (!((instance == null ? false : true)))
			{
				instance = new rtuin.qzojy(elementName, xmlNamespace);

				wdrjs.qcusm(instance);
			}

			return instance;
		}

		public qzojy(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = rtuin.bpjhc.ppsao(null, xmlNamespace);
		}

		public override void yybsn(System.Xml.XmlWriter writer, rtuin.hwtzq value)
		{
			if (roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}

			baseWriter.dresv(writer, value);

			// A null ujkma leaves out Mailboxes. Otherwise each string becomes a LegacyDN child in
			// the types namespace, and an empty ujkma yields an empty Mailboxes element.
			if (!(value.ujkma == null))
			{
				writer.WriteStartElement("m", "Mailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string item in value.ujkma)
				{
					vjliv.vlxbk(writer, item, "LegacyDN", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}

				writer.WriteEndElement();
			}

			// PageSize is written only when rwluh is true. ilawn is otherwise ignored.
			if (!(value.rwluh == false))
			{
				vjliv.wtpxv(writer, value.ilawn, "PageSize", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			// PageItemReference has no flag guard, unlike the values around it.
			vjliv.vlxbk(writer, value.iaait, "PageItemReference", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);

			// PageDirection and SearchArchiveOnly follow the same pattern, each written only when
			// its own boolean (zqoap or osvrq) is true.
			if (!(value.zqoap == false))
			{
				vjliv.oiknc(writer, value.ynyzq, "PageDirection", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			if (!(value.osvrq == false))
			{
				vjliv.eycbg(writer, value.gunzl, "SearchArchiveOnly", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
