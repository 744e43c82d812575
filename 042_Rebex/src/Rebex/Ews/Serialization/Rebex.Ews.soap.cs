/*
 * Writes two Exchange Web Services request objects as XML. Each serializer is obtained through its
 * static Get, which looks it up in the shared SerializerCache by namespace and element name and
 * creates and caches a new one on a miss. Serialize optionally opens the wrapper element, lets a
 * base request serializer write the common request content, then writes the type's own child
 * elements in a fixed order and closes the wrapper.
 */
using System.Xml;

namespace Rebex.Ews.Serialization
{
	internal class GetMailTipsRequestSerializer : ElementSerializer<GetMailTipsRequest>
	{
		private RequestBaseSerializer baseSerializer;
		public static GetMailTipsRequestSerializer Get(string elementName, string xmlNamespace)
		{
			// The cache key joins namespace and element name, so namespace "ns" with element "X"
			// gives "ns/X"; a null element name gives "ns/".
			GetMailTipsRequestSerializer serializer = SerializerCache.Find<GetMailTipsRequestSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new GetMailTipsRequestSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public GetMailTipsRequestSerializer(string elementName, string xmlNamespace)
		  : base(elementName, xmlNamespace)
		{
			// The base serializer is fetched with a null element name and used only through
			// WriteContent, so its content lands directly inside this element.
			baseSerializer = RequestBaseSerializer.Get(null, xmlNamespace);
		}
		public override void Serialize(XmlWriter writer, GetMailTipsRequest value)
		{
			// With a null ElementName neither start nor end tag is written, so the caller must
			// already have opened the enclosing element.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);
			}
			baseSerializer.WriteContent(writer, value);
			if (value.SendingAs != null)
			{
				MailboxSerializer sendingAsSerializer = MailboxSerializer.Get("SendingAs",
					"http://schemas.microsoft.com/exchange/services/2006/messages");
				sendingAsSerializer.Serialize(writer, value.SendingAs);
			}
			// A null list omits Recipients entirely, while an empty list still writes an empty
			// Recipients element.
			if (value.Recipients != null)
			{
				writer.WriteStartElement("m", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (Mailbox mailbox in value.Recipients)
				{
					MailboxSerializer recipientSerializer = MailboxSerializer.Get("Mailbox",
						"http://schemas.microsoft.com/exchange/services/2006/types");
					recipientSerializer.Serialize(writer, mailbox);
				}
				writer.WriteEndElement();
			}
			// MailTipsRequested is written on every call, after the optional elements.
			XmlWriterHelper.WriteEnum(writer, value.MailTipsRequested, "MailTipsRequested", "http://schemas.microsoft.com/exchange/services/2006/messages", WriteOptions.Default);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class MailboxAddressRequestSerializer : ElementSerializer<MailboxAddressRequest>
	{
		private RequestBaseSerializer baseSerializer;
		public static MailboxAddressRequestSerializer Get(string elementName, string xmlNamespace)
		{
			MailboxAddressRequestSerializer serializer = SerializerCache.Find<MailboxAddressRequestSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new MailboxAddressRequestSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public MailboxAddressRequestSerializer(string elementName, string xmlNamespace)
		  : base(elementName, xmlNamespace)
		{
			baseSerializer = RequestBaseSerializer.Get(null, xmlNamespace);
		}
		public override void Serialize(XmlWriter writer, MailboxAddressRequest value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);
			}
			baseSerializer.WriteContent(writer, value);
			XmlWriterHelper.WriteString(writer, value.MailboxSmtpAddress, "MailboxSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", WriteOptions.Default);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
