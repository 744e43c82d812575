/*
 * Writes an empty element under the configured name, or nothing when ElementName is null.
 */
using alvodor;

namespace alvodor
{
	internal class XmlDefsSerializer : EwsSerializer<ajowo>
	{
		public static XmlDefsSerializer GetInstance(string name, string ns)
		{
			XmlDefsSerializer serializer = cilai.uohqr<XmlDefsSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new XmlDefsSerializer(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public XmlDefsSerializer(string name, string ns) : base(name, ns)
		{
		}

		/// <summary>
		/// No member of instance is read, so the output depends only on the name and namespace.
		/// </summary>
		public override void Serialize(System.Xml.XmlWriter writer, ajowo instance)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
