/*
 * Reuses or creates an XML definition keyed by namespace and name, and writes a value, wrapped in
 * an element only when one is named.
 */
using Rebex;
using System.Xml;
namespace Rebex.Exchange
{
	internal class XRK : VPR
	{
		public XRK(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}
		public static XRK CH(string name, string namespaceUri)
		{
			// Key example: name "Body" in "urn:t" gives "urn:t/Body".
			XRK definition = NA.Z<XRK>(namespaceUri + "/" + name);
			if (definition == null)
			{
				definition = new XRK(name, namespaceUri);
				NA.T(definition);
			}
			return definition;
		}
		public void DH(XmlWriter writer, CDJ value)
		{
			// A null element name writes the value bare.
			if (base.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(base.XmlNamespace), base.ElementName, base.XmlNamespace);
			}
			ValueWriter.J(writer, value.R, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
			if (base.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
