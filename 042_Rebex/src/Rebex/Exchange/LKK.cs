/*
 * Writes a calendar permission. The AKK base writer writes the shared permission fields inline,
 * then come an optional ReadItems element and a CalendarPermissionLevel element.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	// <xs:complexType name="CalendarPermissionType">
	internal class LKK : XPR<XDJ>
	{

		private AKK m_baseWriter;


		public LKK(string name, string ns) :
			base(name, ns)
		{

			// The null name makes AKK write its fields straight into this element rather than
			// inside a nested one.
			m_baseWriter = AKK.CH(null, ns);
		}


		public static LKK CH(string name, string ns)
		{
			LKK w = NA.Z<LKK>(ns + "/" + name);
			if (w == null)
			{
				w = new LKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, XDJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			m_baseWriter.DH(writer, value);

			// WR gates ReadItems only, while CalendarPermissionLevel is always passed on. Both
			// enum values reach ValueWriter.J typed as System.Enum.
			if (value.WR) ValueWriter.J(writer, (System.Enum)value.Q, "ReadItems", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			ValueWriter.J(writer, (System.Enum)value.RR, "CalendarPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}


}
