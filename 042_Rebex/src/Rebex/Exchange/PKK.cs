/*
 * Writes a contacts folder. ZKK writes the base folder fields inline, then come an optional
 * SharingEffectiveRights enum and an optional PermissionSet written through BKK. It parallels TKK,
 * which writes a calendar permission set instead.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	// <xs:complexType name="ContactsFolderType">
	internal class PKK : XPR<WCJ>
	{

		private ZKK m_baseWriter;
		private BKK m_permissionSetWriter;


		public PKK(string name, string ns) :
			base(name, ns)
		{

			m_baseWriter = ZKK.CH(null, ns);
		}


		public static PKK CH(string name, string ns)
		{
			PKK w = NA.Z<PKK>(ns + "/" + name);
			if (w == null)
			{
				w = new PKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, WCJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			m_baseWriter.DH(writer, value);

			// WR decides whether SharingEffectiveRights is written. This element always precedes
			// PermissionSet, and PermissionSet is skipped when RR is null.
			if (value.WR) ValueWriter.J(writer, (System.Enum)value.Q, "SharingEffectiveRights", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (value.RR != null)
			{
				m_permissionSetWriter = BKK.CH("PermissionSet", "http://schemas.microsoft.com/exchange/services/2006/types");
				m_permissionSetWriter.DH(writer, value.RR);
			}

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
