/*
 * Writes a delete change that holds only an item identifier, written through ZBR as ItemId when R
 * is set.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	internal class SKK : XPR<MDJ>
	{

		private ZBR m_itemIdWriter;


		public SKK(string name, string ns) :
			base(name, ns)
		{
		}


		public static SKK CH(string name, string ns)
		{
			SKK w = NA.Z<SKK>(ns + "/" + name);
			if (w == null)
			{
				w = new SKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, MDJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// With R null and ElementName set, the output is an empty element; with both null,
			// nothing is written.
			if (value.R != null)
			{
				m_itemIdWriter = ZBR.CH("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				m_itemIdWriter.DH(writer, value.R);
			}

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
