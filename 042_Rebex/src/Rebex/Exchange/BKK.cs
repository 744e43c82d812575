/*
 * Writes a permission set as XML: an optional wrapper element, then a Permissions list with one
 * Permission child per entry, then an UnknownEntries list of strings. MKK writes each Permission
 * child. CH hands out one writer per namespace/name key through NA, and every writer in this
 * namespace is obtained the same way.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	internal class BKK : XPR<RCJ>
	{

		private MKK m_permissionWriter;


		public BKK(string name, string ns) :
			base(name, ns)
		{
		}


		public static BKK CH(string name, string ns)
		{
			// The lookup key is the namespace, a slash and the name. For example, namespace N and
			// name PermissionSet give N/PermissionSet. When the lookup returns null, a new writer
			// is built and passed to NA.T.
			BKK w = NA.Z<BKK>(ns + "/" + name);
			if (w == null)
			{
				w = new BKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, RCJ value)
		{

			// A null ElementName means the caller already writes the enclosing element, so no
			// start or end tag is written here. This check and the one at the end must stay
			// paired, or the writer's element nesting breaks.
			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// A null R leaves out the Permissions element entirely. An empty array still writes an
			// empty Permissions element, because only the foreach body depends on the count.
			if (value.R != null)
			{
				writer.WriteStartElement("t", "Permissions", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (QDJ item in value.R)
				{
					m_permissionWriter = MKK.CH("Permission", "http://schemas.microsoft.com/exchange/services/2006/types");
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
