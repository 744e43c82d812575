/*
 * Writes a user permission. AKK writes the shared permission fields inline under a null name,
 * followed by an optional ReadItems element and the PermissionLevel element. This matches LKK
 * except for the last element's name and the field it reads.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	// <xs:complexType name="UserPermissionType">
	internal class MKK : XPR<QDJ>
	{

		private AKK m_baseWriter;


		public MKK(string name, string ns) :
			base(name, ns)
		{

			m_baseWriter = AKK.CH(null, ns);
		}


		public static MKK CH(string name, string ns)
		{
			MKK w = NA.Z<MKK>(ns + "/" + name);
			if (w == null)
			{
				w = new MKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, QDJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			m_baseWriter.DH(writer, value);

			// ReadItems appears only when WR is true. PermissionLevel follows it, so the level
			// always comes after ReadItems in the output.
			if (value.WR) ValueWriter.J(writer, (System.Enum)value.Q, "ReadItems", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			ValueWriter.J(writer, (System.Enum)value.KR, "PermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}


}
