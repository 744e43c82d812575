/*
 * Writes a pasop value to XML. Its content is delegated to an lfknq serializer for the same
 * namespace and is optionally wrapped in a zimpc element. GetInstance returns cached instances
 * keyed by both names.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class GetUserPhotoRequestSerializer : sqdeb<pasop>
	{
		private lfknq baseSerializer;
		public static GetUserPhotoRequestSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The key joins namespace and element name with a slash, for example "ns/Request".
			// When the lookup gives null, a new instance is created and registered.
			GetUserPhotoRequestSerializer obj = zisuh.wrqqn<GetUserPhotoRequestSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new GetUserPhotoRequestSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public GetUserPhotoRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, pasop data)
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
