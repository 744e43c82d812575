namespace Rebex.Net.Ews.ServiceLayer
{
	using System.Xml;

	/// <summary>
	/// XML serializer for the <b>GetHoldOnMailboxes</b> request.
	/// </summary>
	internal class GetHoldOnMailboxesSerializer : XmlObjectSerializer<GetHoldOnMailboxesType>
	{
		/// <summary>
		/// Only the messages namespace is needed, since HoldId is the only member.
		/// </summary>
		private const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";

		private BaseRequestSerializer baseSerializer;

		/// <summary>
		/// Gets the cached serializer for the given element or creates a new one.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		/// <returns>XML serializer.</returns>
		public static GetHoldOnMailboxesSerializer Create(string elementName, string elementNamespace)
		{
			// One cached instance is kept per namespace and element name pair.
			GetHoldOnMailboxesSerializer serializer = XmlSerializerCache.Get<GetHoldOnMailboxesSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new GetHoldOnMailboxesSerializer(elementName, elementNamespace);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the GetHoldOnMailboxesSerializer class.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		public GetHoldOnMailboxesSerializer(string elementName, string elementNamespace)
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
		public override void Write(XmlWriter writer, GetHoldOnMailboxesType value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			baseSerializer.WriteMembers(writer, value);

			// HoldId is written with no Specified or null check of its own.
			XmlValueWriter.WriteString(writer, value.HoldId, "HoldId", MessagesNamespace, XmlValueForm.Element);

			// Paired with the start element condition above.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
