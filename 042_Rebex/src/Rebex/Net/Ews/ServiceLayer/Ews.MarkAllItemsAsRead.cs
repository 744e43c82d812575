namespace Rebex.Net.Ews.ServiceLayer
{
	using System.Xml;

	/// <summary>
	/// XML serializer for the <b>MarkAllItemsAsRead</b> request.
	/// </summary>
	internal class MarkAllItemsAsReadSerializer : XmlObjectSerializer<MarkAllItemsAsReadType>
	{
		/// <summary>
		/// Used for the request's own child elements, under the "m" prefix.
		/// </summary>
		private const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";
		private const string TypesNamespace = "http://schemas.microsoft.com/exchange/services/2006/types";

		private BaseRequestSerializer baseSerializer;
		private DistinguishedFolderIdSerializer distinguishedFolderIdSerializer;
		private FolderIdSerializer folderIdSerializer;

		/// <summary>
		/// Gets the cached serializer for the given element or creates a new one.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		/// <returns>XML serializer.</returns>
		public static MarkAllItemsAsReadSerializer Create(string elementName, string elementNamespace)
		{
			// One cached instance is kept per namespace and element name pair.
			MarkAllItemsAsReadSerializer serializer = XmlSerializerCache.Get<MarkAllItemsAsReadSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new MarkAllItemsAsReadSerializer(elementName, elementNamespace);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the MarkAllItemsAsReadSerializer class.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		public MarkAllItemsAsReadSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
			// A null element name makes the base serializer write only the shared members into
			// this element.
			baseSerializer = BaseRequestSerializer.Create(null, elementNamespace);
		}

		/// <summary>
		/// Writes the request to the given XML writer.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="value">Request to write.</param>
		public override void Write(XmlWriter writer, MarkAllItemsAsReadType value)
		{
			// A null element name means the enclosing element is opened by the caller.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			baseSerializer.WriteMembers(writer, value);

			// Both flags are always written, even when false, because they have no Specified flag.
			XmlValueWriter.WriteBoolean(writer, value.ReadFlag, "ReadFlag", MessagesNamespace, XmlValueForm.Element);
			XmlValueWriter.WriteBoolean(writer, value.SuppressReadReceipts, "SuppressReadReceipts", MessagesNamespace, XmlValueForm.Element);

			// A null list omits FolderIds; an empty list writes an empty FolderIds element.
			if (value.FolderIds != null)
			{
				writer.WriteStartElement("m", "FolderIds", MessagesNamespace);
				foreach (BaseFolderIdType folderId in value.FolderIds)
				{
					// Only these two exact types are written; any other subtype of the base id
					// adds nothing to the list.
					if (folderId.GetType() == typeof(DistinguishedFolderIdType))
					{
						distinguishedFolderIdSerializer = DistinguishedFolderIdSerializer.Create("DistinguishedFolderId", TypesNamespace);
						distinguishedFolderIdSerializer.Write(writer, (DistinguishedFolderIdType)folderId);
					}
					if (folderId.GetType() == typeof(FolderIdType))
					{
						folderIdSerializer = FolderIdSerializer.Create("FolderId", TypesNamespace);
						folderIdSerializer.Write(writer, (FolderIdType)folderId);
					}
				}
				writer.WriteEndElement();
			}

			// Must match the start element condition above, or the document nesting breaks.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
