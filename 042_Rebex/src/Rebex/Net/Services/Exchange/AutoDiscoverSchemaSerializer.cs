/*
 * Serializes a cmfln value to XML by wrapping the output of an lfknq serializer for the same
 * namespace in an optional element. GetInstance shares one instance per namespace and element
 * name.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class AutoDiscoverSchemaSerializer : sqdeb<cmfln>
	{
		private lfknq baseSerializer;
		public static AutoDiscoverSchemaSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The cache key joins the two names with a slash, so "ns" and "Item" give "ns/Item".
			// When nothing is found under that key, a new instance is created and registered.
			AutoDiscoverSchemaSerializer obj = zisuh.wrqqn<AutoDiscoverSchemaSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new AutoDiscoverSchemaSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public AutoDiscoverSchemaSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, cmfln data)
		{
			if (!(zimpc == null))
			{
				xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			baseSerializer.mrrhq(xmlWriter, data);
			if (!(zimpc == null))
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
