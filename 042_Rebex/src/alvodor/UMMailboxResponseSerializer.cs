/*
 * Writes a mailbox response element. Its shared response-part content comes first, followed by
 * fixed mailbox fields in schema order.
 */
using alvodor;

namespace alvodor
{
	internal class UMMailboxResponseSerializer : EwsSerializer<nwmjd>
	{
		private ResponseMessagePartSerializer baseSerializer;

		public static UMMailboxResponseSerializer GetInstance(string name, string ns)
		{
			UMMailboxResponseSerializer serializer = cilai.uohqr<UMMailboxResponseSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new UMMailboxResponseSerializer(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public UMMailboxResponseSerializer(string name, string ns) : base(name, ns)
		{
			// A nameless part serializer writes no wrapper of its own, so its attribute and
			// children land inside this serializer's element.
			baseSerializer = ResponseMessagePartSerializer.GetInstance(null, ns);
		}

		public override void Serialize(System.Xml.XmlWriter writer, nwmjd instance)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}
			// This call must come first because it writes the ResponseClass attribute, and
			// XmlWriter cannot add attributes once child elements exist.
			baseSerializer.Serialize(writer, instance);
			ValueWriter.WriteBoolean(writer, instance.egcuc, "IsOOF", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			ValueWriter.WriteEnum(writer, instance.agbzb, "IsTranscriptionEnabledInMailboxConfig", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			ValueWriter.WriteBoolean(writer, instance.aegjv, "IsMailboxQuotaExceeded", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			// Greeting is omitted when it is null or empty, and GreetingName when it is null. The
			// booleans are always written.
			ValueWriter.WriteBase64(writer, instance.ppnwb, "Greeting", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			ValueWriter.WriteString(writer, instance.forda, "GreetingName", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			ValueWriter.WriteBoolean(writer, instance.eqtxw, "TaskTimedOut", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
