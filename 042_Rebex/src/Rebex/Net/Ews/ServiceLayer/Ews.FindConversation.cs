/*
 * Serializes a FindConversation request to XML. It opens the request element, lets a base-request
 * serializer write its members, then writes the conversation-specific children in a fixed order.
 * Reference members are skipped when null. Value-type members are skipped when their Specified
 * flag is false. Nested objects go to child serializers fetched through their own Create methods,
 * and instances of this class are obtained the same way, through a lookup in XmlSerializerCache.
 */
namespace Rebex.Net.Ews.ServiceLayer
{
	using System.Xml;

	/// <summary>
	/// XML serializer for the <b>FindConversation</b> request.
	/// </summary>
	internal class FindConversationSerializer : XmlObjectSerializer<FindConversationType>
	{
		/// <summary>
		/// Namespace of the request's own child elements, such as ItemShape, FoldersToIgnore,
		/// MaxItemsToReturn, SortOrder and MailboxScope.
		/// </summary>
		private const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";
		/// <summary>
		/// Namespace of the elements written inside the FoldersToIgnore and Conversations wrappers.
		/// </summary>
		private const string TypesNamespace = "http://schemas.microsoft.com/exchange/services/2006/types";

		/// <summary>
		/// Created in the constructor with a null element name; Write uses it only through
		/// WriteMembers.
		/// </summary>
		private BaseRequestSerializer baseSerializer;
		/// <summary>
		/// Child serializers assigned inside Write each time one is needed; each field keeps
		/// whichever instance was fetched last and is not read outside Write.
		/// </summary>
		private ItemResponseShapeSerializer itemShapeSerializer;
		private DistinguishedFolderIdSerializer distinguishedFolderIdSerializer;
		private FolderIdSerializer folderIdSerializer;
		private ConversationRequestSerializer conversationSerializer;

		/// <summary>
		/// Gets the cached serializer for the given element or creates a new one.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		/// <returns>XML serializer.</returns>
		public static FindConversationSerializer Create(string elementName, string elementNamespace)
		{
			// The cache key is the namespace, a slash and the element name, so
			// Create("FindConversation", ns) looks up "ns/FindConversation".
			FindConversationSerializer serializer = XmlSerializerCache.Get<FindConversationSerializer>(elementNamespace + "/" + elementName);
			// No instance cached under that key: build one and register it so a later call can
			// find it.
			if (serializer == null)
			{
				serializer = new FindConversationSerializer(elementName, elementNamespace);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the FindConversationSerializer class.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		public FindConversationSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
			baseSerializer = BaseRequestSerializer.Create(null, elementNamespace);
		}

		/// <summary>
		/// Writes the request to the given XML writer.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="value">Request to write.</param>
		public override void Write(XmlWriter writer, FindConversationType value)
		{
			// With a null ElementName no wrapping element is written, and the children go into
			// whatever element the writer has open; the same check at the end keeps start and end
			// tags balanced.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			// Base request members come first, ahead of every FindConversation-specific child; the
			// order of the writes below fixes the order of elements in the output.
			baseSerializer.WriteMembers(writer, value);

			if (value.ItemShape != null)
			{
				itemShapeSerializer = ItemResponseShapeSerializer.Create("ItemShape", MessagesNamespace);
				itemShapeSerializer.Write(writer, value.ItemShape);
			}

			// A null list writes nothing, while an empty list still writes an empty
			// FoldersToIgnore element.
			if (value.FoldersToIgnore != null)
			{
				writer.WriteStartElement("m", "FoldersToIgnore", MessagesNamespace);
				foreach (BaseFolderIdType folderId in value.FoldersToIgnore)
				{
					// Dispatch compares exact runtime types rather than using "is", so an id of
					// any other BaseFolderIdType type, including a subclass of either class,
					// matches neither branch and is written as nothing.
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

			// MaxItemsToReturn is an int, so its presence is carried by the Specified flag; when
			// false the element is left out rather than written as 0.
			if (value.MaxItemsToReturnSpecified)
			{
				XmlValueWriter.WriteInt32(writer, value.MaxItemsToReturn, "MaxItemsToReturn", MessagesNamespace, XmlValueForm.Element);
			}

			if (value.SortOrderSpecified)
			{
				XmlValueWriter.WriteEnum(writer, value.SortOrder, "SortOrder", MessagesNamespace, XmlValueForm.Element);
			}

			if (value.MailboxScopeSpecified)
			{
				XmlValueWriter.WriteEnum(writer, value.MailboxScope, "MailboxScope", MessagesNamespace, XmlValueForm.Element);
			}

			if (value.Conversations != null)
			{
				// Each conversation becomes a Conversation element in the types namespace, written
				// in list order.
				writer.WriteStartElement("m", "Conversations", MessagesNamespace);
				foreach (ConversationRequestType conversation in value.Conversations)
				{
					conversationSerializer = ConversationRequestSerializer.Create("Conversation", TypesNamespace);
					conversationSerializer.Write(writer, conversation);
				}
				writer.WriteEndElement();
			}

			// Closes the element opened at the start, only when one was opened.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
