/*
 * Writes a calendar permission set: a CalendarPermissions list with one CalendarPermission per
 * entry written through LKK, then an UnknownEntries list of strings. The layout matches BKK, but
 * with calendar permission entries.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	internal class NKK : XPR<IDJ>
	{

		private LKK m_permissionWriter;


		public NKK(string name, string ns) :
			base(name, ns)
		{
		}


		public static NKK CH(string name, string ns)
		{
			NKK w = NA.Z<NKK>(ns + "/" + name);
			if (w == null)
			{
				w = new NKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, IDJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// A null R leaves out the CalendarPermissions element. An empty array writes an empty
			// CalendarPermissions element.
			if (value.R != null)
			{
				writer.WriteStartElement("t", "CalendarPermissions", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (XDJ item in value.R)
				{
					// The writer is fetched through CH for every item. Because the name and
					// namespace never change, each call resolves the same NA key.
					m_permissionWriter = LKK.CH("CalendarPermission", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_permissionWriter.DH(writer, item);
				}
				writer.WriteEndElement();
			}
			if (value.J != null)
			{
				writer.WriteStartElement("t", "UnknownEntries", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string item1 in value.J)
				{
					ValueWriter.J(writer, item1, "UnknownEntry", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
				}
				writer.WriteEndElement();
			}

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
