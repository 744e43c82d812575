/*
 * Writes the ikcgi value of a bauze into XML as a "Format" element, wrapped in a start element
 * only when zqjae is set; instances come from a shared lookup keyed by namespace and name.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using yplzm;

namespace yplzm
{
	internal class FormatElementWriter : ijiyd
	{
		public static FormatElementWriter GetInstance(string name, string namespaceUri)
		{
			// The key is the namespace, a slash, then the name; "urn:a" and "B" give "urn:a/B".
			FormatElementWriter writer = vqeau.ztdaj<FormatElementWriter>(new StringBuilder().Append(namespaceUri).Append("/").Append(name).ToString());
			if (writer == null)
			{
				writer = new FormatElementWriter(name, namespaceUri);
				// Registers the new writer so later calls with the same key find it.
				vqeau.yvvsd(writer);
			}
			return writer;
		}

		public FormatElementWriter(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, bauze value)
		{
			// The null checks here and at the end must match, or the XML elements won't balance.
			if (this.zqjae != null)
			{
				writer.WriteStartElement(hfhmo.gcrgm(this.mwoor), this.zqjae, this.mwoor);
			}
			bcyql.csvib(writer, value.ikcgi, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", qccmu.yjzkf);
			if (this.zqjae != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
