/*
 * Writes a read flag change: an optional ItemId element written through ZBR when R is set,
 * followed by an IsRead element taken from J.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	// <xs:complexType name="ReadFlagChangeType">
	internal class FKK : XPR<HDJ>
	{

		private ZBR m_itemIdWriter;


		public FKK(string name, string ns) :
			base(name, ns)
		{
		}


		public static FKK CH(string name, string ns)
		{
			FKK w = NA.Z<FKK>(ns + "/" + name);
			if (w == null)
			{
				w = new FKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, HDJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			if (value.R != null)
			{
				m_itemIdWriter = ZBR.CH("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				m_itemIdWriter.DH(writer, value.R);
			}
			// IsRead is passed on without a flag check and always comes after ItemId. Reordering
			// these calls changes the child order in the XML.
			ValueWriter.J(writer, value.J, "IsRead", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}


}
