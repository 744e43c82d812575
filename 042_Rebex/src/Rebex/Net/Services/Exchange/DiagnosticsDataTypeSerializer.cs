/*
 * Writes an ndfgq value as XML through an lfknq serializer for this namespace, optionally wrapped
 * in a zimpc element. GetInstance keeps one shared instance per namespace and element name.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class DiagnosticsDataTypeSerializer : sqdeb<ndfgq>
	{
		private lfknq baseSerializer;
		public static DiagnosticsDataTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			DiagnosticsDataTypeSerializer obj = zisuh.wrqqn<DiagnosticsDataTypeSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new DiagnosticsDataTypeSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public DiagnosticsDataTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// The content serializer is fetched once per instance, with a null first argument and
			// this namespace. It is then reused by each mrrhq call.
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, ndfgq data)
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
