namespace Rebex.Net.Ews.ServiceLayer
{
	using System.Xml;

	/// <summary>
	/// XML serializer for the <b>GetSearchableMailboxes</b> request.
	/// </summary>
	internal class GetSearchableMailboxesSerializer : XmlObjectSerializer<GetSearchableMailboxesType>
	{
		/// <summary>
		/// The request's members all live in the messages namespace.
		/// </summary>
		private const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";

		private BaseRequestSerializer baseSerializer;

		/// <summary>
		/// Gets the cached serializer for the given element or creates a new one.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		/// <returns>XML serializer.</returns>
		public static GetSearchableMailboxesSerializer Create(string elementName, string elementNamespace)
		{
			// One cached instance is kept per namespace and element name pair.
			GetSearchableMailboxesSerializer serializer = XmlSerializerCache.Get<GetSearchableMailboxesSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new GetSearchableMailboxesSerializer(elementName, elementNamespace);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the GetSearchableMailboxesSerializer class.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		public GetSearchableMailboxesSerializer(string elementName, string elementNamespace)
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
		public override void Write(XmlWriter writer, GetSearchableMailboxesType value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			baseSerializer.WriteMembers(writer, value);

			// SearchFilter is passed on every call, with no Specified flag.
			XmlValueWriter.WriteString(writer, value.SearchFilter, "SearchFilter", MessagesNamespace, XmlValueForm.Element);

			// Sent only when flagged, so false is distinct from leaving the option out.
			if (value.ExpandGroupMembershipSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.ExpandGroupMembership, "ExpandGroupMembership", MessagesNamespace, XmlValueForm.Element);
			}

			// Closes the element only if this serializer opened it.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
