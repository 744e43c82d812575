/*
 * Writes a folder identifier: XRK base content inline, then Id, Mailbox and an optional IsArchive.
 * Unlike the other writers here, it passes QPR.J rather than QPR.R to ValueWriter.J.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	internal class WKK : XPR<TDJ>
	{

		private XRK m_baseWriter;


		public WKK(string name, string ns) :
			base(name, ns)
		{

			m_baseWriter = XRK.CH(null, ns);
		}


		public static WKK CH(string name, string ns)
		{
			WKK w = NA.Z<WKK>(ns + "/" + name);
			if (w == null)
			{
				w = new WKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, TDJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			m_baseWriter.DH(writer, value);

			ValueWriter.J(writer, value.C, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
			ValueWriter.J(writer, value.Z, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
			// N gates IsArchive, while Id and Mailbox are passed on without a flag.
			if (value.N)  ValueWriter.J(writer, value.T, "IsArchive", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
