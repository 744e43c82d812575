namespace Rebex.Net.Ews.ServiceLayer
{
	using System.Xml;

	/// <summary>
	/// XML serializer for the <b>GetNonIndexableItemDetails</b> request.
	/// </summary>
	internal class GetNonIndexableItemDetailsSerializer : XmlObjectSerializer<GetNonIndexableItemDetailsType>
	{
		/// <summary>
		/// The types namespace is used only for the LegacyDN entries inside Mailboxes.
		/// </summary>
		private const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";
		private const string TypesNamespace = "http://schemas.microsoft.com/exchange/services/2006/types";

		private BaseRequestSerializer baseSerializer;

		/// <summary>
		/// Gets the cached serializer for the given element or creates a new one.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		/// <returns>XML serializer.</returns>
		public static GetNonIndexableItemDetailsSerializer Create(string elementName, string elementNamespace)
		{
			// One cached instance is kept per namespace and element name pair.
			GetNonIndexableItemDetailsSerializer serializer = XmlSerializerCache.Get<GetNonIndexableItemDetailsSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new GetNonIndexableItemDetailsSerializer(elementName, elementNamespace);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the GetNonIndexableItemDetailsSerializer class.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		public GetNonIndexableItemDetailsSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
			// A null element name makes the base serializer add only the shared members to this
			// element.
			baseSerializer = BaseRequestSerializer.Create(null, elementNamespace);
		}

		/// <summary>
		/// Writes the request to the given XML writer.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="value">Request to write.</param>
		public override void Write(XmlWriter writer, GetNonIndexableItemDetailsType value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			baseSerializer.WriteMembers(writer, value);

			// A null list omits Mailboxes; each string becomes one LegacyDN element.
			if (value.Mailboxes != null)
			{
				writer.WriteStartElement("m", "Mailboxes", MessagesNamespace);
				foreach (string mailbox in value.Mailboxes)
				{
					XmlValueWriter.WriteString(writer, mailbox, "LegacyDN", TypesNamespace, XmlValueForm.Element);
				}
				writer.WriteEndElement();
			}

			// PageSize is sent only when its Specified flag is set, so a default zero is not sent
			// by accident.
			if (value.PageSizeSpecified)
			{
				XmlValueWriter.WriteInt32(writer, value.PageSize, "PageSize", MessagesNamespace, XmlValueForm.Element);
			}

			// This is written without a Specified check, unlike the optional value fields around
			// it.
			XmlValueWriter.WriteString(writer, value.PageItemReference, "PageItemReference", MessagesNamespace, XmlValueForm.Element);

			if (value.PageDirectionSpecified)
			{
				XmlValueWriter.WriteEnum(writer, value.PageDirection, "PageDirection", MessagesNamespace, XmlValueForm.Element);
			}

			if (value.SearchArchiveOnlySpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.SearchArchiveOnly, "SearchArchiveOnly", MessagesNamespace, XmlValueForm.Element);
			}

			// Closes the element only if this serializer opened it.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
