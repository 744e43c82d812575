/*
 * Writes an ExternalDirectoryObjectId to XML, optionally inside a wrapper element named by the
 * constructor, with its Id emitted as a string element in the types namespace.
 */
using System.Xml;
using Rebex;

namespace Rebex.Net.Ews.Protocol.Soap.Serialization {
	using Rebex.Net.Ews.Protocol.Soap;
	using static Rebex.Net.Ews.Protocol.Soap.Serialization.XmlUtils;
	
	internal class ExternalDirectoryObjectIdEncoder : BaseEncoder<ExternalDirectoryObjectId> {

		public static ExternalDirectoryObjectIdEncoder GetInstance(string name, string ns) {
			// The lookup key is the namespace, a slash, then the name, so ns "urn:a" with name "B"
			// gives "urn:a/B"; a new encoder is created and registered only when this lookup
			// returns null.
			var encoder = ReferenceEncoderRegistrar.GetInstance<ExternalDirectoryObjectIdEncoder>(ns + "/" + name);
			if (encoder == null) {
				encoder = new ExternalDirectoryObjectIdEncoder(name, ns);
				ReferenceEncoderRegistrar.RegisterEncoder(encoder);
			}
			return encoder;
		}

		public ExternalDirectoryObjectIdEncoder(string elementName, string elementNs) : base(elementName, elementNs) {
		}

		public override void Serialize(XmlWriter writer, ExternalDirectoryObjectId data) {
			if (elementName != null) {
				writer.WriteStartElement(Constants.Prefix(elementNs), elementName, elementNs);
			}
			StringEncoder.Serialize(writer, data.Id, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", AttributeFlags.None);
			if (elementName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
