namespace Rebex.Net.Ews.ServiceLayer
{
	using System.Xml;

	/// <summary>
	/// XML serializer for the <b>GetInboxRules</b> request.
	/// </summary>
	internal class GetInboxRulesSerializer : XmlObjectSerializer<GetInboxRulesType>
	{
		/// <summary>
		/// The request's only member lives in the messages namespace.
		/// </summary>
		private const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";

		private BaseRequestSerializer baseSerializer;

		/// <summary>
		/// Gets the cached serializer for the given element or creates a new one.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		/// <returns>XML serializer.</returns>
		public static GetInboxRulesSerializer Create(string elementName, string elementNamespace)
		{
			// One cached instance is kept per namespace and element name pair.
			GetInboxRulesSerializer serializer = XmlSerializerCache.Get<GetInboxRulesSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new GetInboxRulesSerializer(elementName, elementNamespace);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the GetInboxRulesSerializer class.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		public GetInboxRulesSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
			// A null element name makes the base serializer write only the shared members.
			baseSerializer = BaseRequestSerializer.Create(null, elementNamespace);
		}

		/// <summary>
		/// Writes the request to the given XML writer.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="value">Request to write.</param>
		public override void Write(XmlWriter writer, GetInboxRulesType value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			baseSerializer.WriteMembers(writer, value);

			// MailboxSmtpAddress is passed with no Specified or null check of its own.
			XmlValueWriter.WriteString(writer, value.MailboxSmtpAddress, "MailboxSmtpAddress", MessagesNamespace, XmlValueForm.Element);

			// Paired with the start element condition above.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
