namespace Rebex.Net.Ews.ServiceLayer
{
	using System.Xml;

	/// <summary>
	/// XML serializer for the <b>GetNonIndexableItemStatistics</b> request.
	/// </summary>
	internal class GetNonIndexableItemStatisticsSerializer : XmlObjectSerializer<GetNonIndexableItemStatisticsType>
	{
		/// <summary>
		/// Child elements of the request use this namespace, under the "m" prefix.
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
		public static GetNonIndexableItemStatisticsSerializer Create(string elementName, string elementNamespace)
		{
			// One cached instance is kept per namespace and element name pair.
			GetNonIndexableItemStatisticsSerializer serializer = XmlSerializerCache.Get<GetNonIndexableItemStatisticsSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new GetNonIndexableItemStatisticsSerializer(elementName, elementNamespace);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the GetNonIndexableItemStatisticsSerializer class.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		public GetNonIndexableItemStatisticsSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
			// The base serializer writes only the shared request members, with no wrapper element.
			baseSerializer = BaseRequestSerializer.Create(null, elementNamespace);
		}

		/// <summary>
		/// Writes the request to the given XML writer.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="value">Request to write.</param>
		public override void Write(XmlWriter writer, GetNonIndexableItemStatisticsType value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			baseSerializer.WriteMembers(writer, value);

			// A null list omits Mailboxes; an empty list writes an empty element. Each entry is
			// written as LegacyDN.
			if (value.Mailboxes != null)
			{
				writer.WriteStartElement("m", "Mailboxes", MessagesNamespace);
				foreach (string mailbox in value.Mailboxes)
				{
					XmlValueWriter.WriteString(writer, mailbox, "LegacyDN", TypesNamespace, XmlValueForm.Element);
				}
				writer.WriteEndElement();
			}

			// False is sent only when the Specified flag is set; otherwise the element is left
			// out.
			if (value.SearchArchiveOnlySpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.SearchArchiveOnly, "SearchArchiveOnly", MessagesNamespace, XmlValueForm.Element);
			}

			// Paired with the start element condition at the top.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
