/*
 * Writes a calendar folder. ZKK writes the base folder fields inline, then come an optional
 * SharingEffectiveRights and an optional PermissionSet. Unlike PKK, the permission set goes
 * through NKK, so its entries are calendar permissions.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	// <xs:complexType name="CalendarFolderType">
	internal class TKK : XPR<UDJ>
	{

		private ZKK m_baseWriter;
		private NKK m_permissionSetWriter;


		public TKK(string name, string ns) :
			base(name, ns)
		{

			m_baseWriter = ZKK.CH(null, ns);
		}


		public static TKK CH(string name, string ns)
		{
			TKK w = NA.Z<TKK>(ns + "/" + name);
			if (w == null)
			{
				w = new TKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, UDJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			m_baseWriter.DH(writer, value);

			if (value.WR) ValueWriter.J(writer, (System.Enum)value.Q, "SharingEffectiveRights", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (value.RR != null)
			{
				// The element is named PermissionSet, but NKK writes a CalendarPermissions list
				// inside it rather than a Permissions list.
				m_permissionSetWriter = NKK.CH("PermissionSet", "http://schemas.microsoft.com/exchange/services/2006/types");
				m_permissionSetWriter.DH(writer, value.RR);
			}

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
