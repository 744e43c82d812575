/*
 * Writes a generic folder. ZKK writes the base folder fields inline, then come an optional
 * PermissionSet written through BKK and an optional UnreadCount. GKK and UKK use this writer as
 * their own base, so changes here also show up in tasks and search folders.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	// <xs:complexType name="FolderType">
	internal class OKK : XPR<KCJ>
	{

		private ZKK m_baseWriter;
		private BKK m_permissionSetWriter;


		public OKK(string name, string ns) :
			base(name, ns)
		{

			m_baseWriter = ZKK.CH(null, ns);
		}


		public static OKK CH(string name, string ns)
		{
			OKK w = NA.Z<OKK>(ns + "/" + name);
			if (w == null)
			{
				w = new OKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, KCJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			m_baseWriter.DH(writer, value);

			// A null RR leaves out PermissionSet entirely.
			if (value.RR != null)
			{
				m_permissionSetWriter = BKK.CH("PermissionSet", "http://schemas.microsoft.com/exchange/services/2006/types");
				m_permissionSetWriter.DH(writer, value.RR);
			}
			// JR gates UnreadCount, which is written after PermissionSet.
			if (value.JR) ValueWriter.J(writer, value.KR, "UnreadCount", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}



}
