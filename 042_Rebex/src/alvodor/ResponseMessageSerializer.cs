/*
 * Writes an optional wrapper element containing at most one ResponseMessage child, which is
 * delegated to the cached part serializer.
 */
using alvodor;

namespace alvodor
{
	internal class ResponseMessageSerializer : EwsSerializer<utaoz>
	{
		private ResponseMessagePartSerializer responseMessageSerializer;

		public static ResponseMessageSerializer GetInstance(string name, string ns)
		{
			ResponseMessageSerializer serializer = cilai.uohqr<ResponseMessageSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new ResponseMessageSerializer(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public ResponseMessageSerializer(string name, string ns) : base(name, ns)
		{
		}

		public override void Serialize(System.Xml.XmlWriter writer, utaoz instance)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}
			// When mtdaq is null, only the wrapper is written, or nothing at all if ElementName is
			// also null.
			if (instance.mtdaq != null)
			{
				responseMessageSerializer = ResponseMessagePartSerializer.GetInstance("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
				responseMessageSerializer.Serialize(writer, instance.mtdaq);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
