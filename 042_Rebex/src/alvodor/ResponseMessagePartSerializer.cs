/*
 * Writes a response message part as an optional wrapper element holding a ResponseClass attribute,
 * optional MessageText, ResponseCode and DescriptiveLinkKey children, and a nested MessageXml
 * element.
 */
using alvodor;

namespace alvodor
{
	internal class ResponseMessagePartSerializer : EwsSerializer<hagtn>
	{
		private XmlDefsSerializer messageXmlSerializer;

		/// <summary>
		/// Instances are cached under ns + "/" + name, created and registered on a miss. A null
		/// name yields a key that ends with the slash.
		/// </summary>
		public static ResponseMessagePartSerializer GetInstance(string name, string ns)
		{
			ResponseMessagePartSerializer serializer = cilai.uohqr<ResponseMessagePartSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new ResponseMessagePartSerializer(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public ResponseMessagePartSerializer(string name, string ns) : base(name, ns)
		{
		}

		public override void Serialize(System.Xml.XmlWriter writer, hagtn instance)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}
			// This attribute has to be written before any child element. When ElementName is null,
			// it lands on the caller's currently open element.
			ValueWriter.WriteEnum(writer, instance.nywlo, "ResponseClass", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			ValueWriter.WriteString(writer, instance.kswgb, "MessageText", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (instance.jtvpg)
			{
				ValueWriter.WriteString(writer, instance.kzlix, "ResponseCode", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			}
			if (instance.otpwg)
			{
				ValueWriter.WriteInt32(writer, instance.hfdmg, "DescriptiveLinkKey", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			}
			if (instance.mtasr != null)
			{
				// Fetched from the cache on each call, so the field just holds the most recent
				// lookup.
				messageXmlSerializer = XmlDefsSerializer.GetInstance("MessageXml", "http://schemas.microsoft.com/exchange/services/2006/messages");
				messageXmlSerializer.Serialize(writer, instance.mtasr);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
