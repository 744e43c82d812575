/*
 * Turns request objects into XML, with one serializer class per request type. Each class has a
 * static Create that looks a serializer up in SerializerRegistry under namespace + "/" + element
 * name, and registers a new one when the lookup returns null, so callers share one instance per
 * name pair. Serialize opens the element only when an element name was given. It then lets a
 * base-request serializer write the shared members and writes this type's own attributes and child
 * elements in a fixed order before closing. Nested values go through serializers fetched from
 * their own Create methods and kept in fields that each call overwrites.
 */
namespace Rebex.Net.Ews
{
	using System;
	using System.Xml;

	/// <summary>
	/// Writes a PlayOnPhone request: the base-request members, an optional ItemId element, then the
	/// DialString element.
	/// </summary>
	internal class SerializablePlayOnPhoneType : EwsXmlSerializer<PlayOnPhoneType>
	{
		/// <summary>
		/// Writes the members common to request types. The constructor builds it with no element
		/// name, so it adds content to the element already open instead of opening its own.
		/// </summary>
		private SerializableBaseRequestType baseSerializer;
		/// <summary>
		/// Assigned inside Serialize only when ItemId is present. It holds the serializer from the
		/// most recent such call and stays null until one happens.
		/// </summary>
		private SerializableItemIdType itemIdSerializer;

		/// <summary>
		/// Returns the registered serializer for this element name and namespace, and creates and
		/// registers one on the first request. Calling Create twice with the same pair returns the
		/// same instance; a different element name in the same namespace gets a separate instance
		/// under its own key.
		/// </summary>
		public static SerializablePlayOnPhoneType Create(string elementName, string xmlNamespace)
		{
			// The registry key joins namespace and element name with a slash, and a null result
			// means nothing is registered under that key yet.
			SerializablePlayOnPhoneType s_playOnPhoneType = SerializerRegistry.Get<SerializablePlayOnPhoneType>(xmlNamespace + "/" + elementName);
			if (s_playOnPhoneType == null)
			{
				s_playOnPhoneType = new SerializablePlayOnPhoneType(elementName, xmlNamespace);
				SerializerRegistry.Register(s_playOnPhoneType);
			}

			return s_playOnPhoneType;
		}

		/// <summary>
		/// The constructor is public, so an instance can also be built without going through the
		/// registry. The base-request serializer is resolved once here, in the same namespace, and
		/// reused by every later Serialize call.
		/// </summary>
		public SerializablePlayOnPhoneType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = SerializableBaseRequestType.Create(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, PlayOnPhoneType obj)
		{
			// With a null element name nothing is opened or closed here, and all output goes
			// inside whatever element the caller has open.
			string element = XmlElementName;

			if (element != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetDefaultPrefixForNamespace(XmlNamespace), XmlElementName, XmlNamespace);
			}

			// Shared request members are written before the type-specific children, so they come
			// first in the output.
			baseSerializer.SerializeMembers(writer, obj);
			// A null ItemId writes no element at all.
			if (obj.ItemId != null)
			{
				// The id is written as an ItemId element in the messages namespace. Its serializer
				// is fetched on each call, not in the constructor, and stored in the field.
				itemIdSerializer = SerializableItemIdType.Create("ItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				itemIdSerializer.Serialize(writer, obj.ItemId);
			}

			// DialString is handed on with no null check here, so the handling of a null value
			// rests with XmlValueWriter.
			XmlValueWriter.WriteString(writer, obj.DialString, "DialString", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);

			// This tests the same condition as the opening branch, so the start and end elements
			// always stay paired.
			if (XmlElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a GetMailTips request: base members, an optional SendingAs address, an optional
	/// Recipients list, then MailTipsRequested.
	/// </summary>
	internal class SerializableGetMailTipsType : EwsXmlSerializer<GetMailTipsType>
	{
		private SerializableBaseRequestType baseSerializer;

		public static SerializableGetMailTipsType Create(string elementName, string xmlNamespace)
		{
			SerializableGetMailTipsType s_getMailTipsType = SerializerRegistry.Get<SerializableGetMailTipsType>(xmlNamespace + "/" + elementName);
			if (s_getMailTipsType == null)
			{
				s_getMailTipsType = new SerializableGetMailTipsType(elementName, xmlNamespace);
				SerializerRegistry.Register(s_getMailTipsType);
			}

			return s_getMailTipsType;
		}

		public SerializableGetMailTipsType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = SerializableBaseRequestType.Create(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, GetMailTipsType obj)
		{
			string element = XmlElementName;

			if (element != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetDefaultPrefixForNamespace(XmlNamespace), XmlElementName, XmlNamespace);
			}

			baseSerializer.SerializeMembers(writer, obj);
			// SendingAs uses a local serializer instead of a field, so this class keeps no
			// per-call state after Serialize returns.
			if (obj.SendingAs != null)
			{
				var sendingAsSerializer = SerializableEmailAddressType.Create("SendingAs",
					"http://schemas.microsoft.com/exchange/services/2006/messages");
				sendingAsSerializer.Serialize(writer, obj.SendingAs);
			}

			// A null Recipients list omits the wrapper entirely, but an empty list still writes an
			// empty Recipients element.
			if (obj.Recipients != null)
			{
				// The wrapper always uses the fixed prefix m, unlike the outer element, whose
				// prefix comes from the namespace lookup.
				writer.WriteStartElement("m", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/messages");

				foreach (EmailAddressType _itemXmlMessage in obj.Recipients)
				{
					// Each recipient is written as a Mailbox element in the types namespace while
					// the wrapper sits in the messages namespace. The serializer is looked up
					// again for every entry.
					var recipientSerializer = SerializableEmailAddressType.Create("Mailbox",
						"http://schemas.microsoft.com/exchange/services/2006/types");
					recipientSerializer.Serialize(writer, _itemXmlMessage);
				}
				writer.WriteEndElement();
			}

			// MailTipsRequested is written on every call, with no Specified flag or null test
			// guarding it.
			XmlValueWriter.WriteEnum(writer, obj.MailTipsRequested, "MailTipsRequested", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);

			if (XmlElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes the smallest request shape in this set: the base members followed by a single string
	/// element.
	/// </summary>
	internal class SerializableGetPasswordExpirationDateType : EwsXmlSerializer<GetPasswordExpirationDateType>
	{
		private SerializableBaseRequestType baseSerializer;

		public static SerializableGetPasswordExpirationDateType Create(string elementName, string xmlNamespace)
		{
			SerializableGetPasswordExpirationDateType s_getPasswordExpirationDateType = SerializerRegistry.Get<SerializableGetPasswordExpirationDateType>(xmlNamespace + "/" + elementName);
			if (s_getPasswordExpirationDateType == null)
			{
				s_getPasswordExpirationDateType = new SerializableGetPasswordExpirationDateType(elementName, xmlNamespace);
				SerializerRegistry.Register(s_getPasswordExpirationDateType);
			}

			return s_getPasswordExpirationDateType;
		}

		public SerializableGetPasswordExpirationDateType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = SerializableBaseRequestType.Create(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, GetPasswordExpirationDateType obj)
		{
			string element = XmlElementName;

			if (element != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetDefaultPrefixForNamespace(XmlNamespace), XmlElementName, XmlNamespace);
			}

			baseSerializer.SerializeMembers(writer, obj);
			// MailboxSmtpAddress is written on every call, with no null check at this level.
			XmlValueWriter.WriteString(writer, obj.MailboxSmtpAddress, "MailboxSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);

			if (XmlElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a ResolveNames request. Its three attributes go first, then an optional
	/// ParentFolderIds list of mixed folder-id kinds, then UnresolvedEntry.
	/// </summary>
	internal class SerializableResolveNamesType : EwsXmlSerializer<ResolveNamesType>
	{
		private SerializableBaseRequestType baseSerializer;
		/// <summary>
		/// Assigned only when an item of exactly DistinguishedFolderIdType is met in
		/// ParentFolderIds.
		/// </summary>
		private SerializableDistinguishedFolderIdType distinguishedFolderIdSerializer;
		/// <summary>
		/// Assigned only when an item of exactly FolderIdType is met in ParentFolderIds.
		/// </summary>
		private SerializableFolderIdType folderIdSerializer;

		public static SerializableResolveNamesType Create(string elementName, string xmlNamespace)
		{
			SerializableResolveNamesType s_resolveNamesType = SerializerRegistry.Get<SerializableResolveNamesType>(xmlNamespace + "/" + elementName);
			if (s_resolveNamesType == null)
			{
				s_resolveNamesType = new SerializableResolveNamesType(elementName, xmlNamespace);
				SerializerRegistry.Register(s_resolveNamesType);
			}

			return s_resolveNamesType;
		}

		public SerializableResolveNamesType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = SerializableBaseRequestType.Create(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, ResolveNamesType obj)
		{
			string element = XmlElementName;

			if (element != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetDefaultPrefixForNamespace(XmlNamespace), XmlElementName, XmlNamespace);
			}

			baseSerializer.SerializeMembers(writer, obj);
			// XmlWriter accepts attributes only until the element gets child content. These
			// attribute writes must therefore stay ahead of ParentFolderIds and UnresolvedEntry,
			// and any child content from the base members would make them invalid. When
			// XmlElementName is null they attach to the caller's open element.
			XmlValueWriter.WriteBoolean(writer, obj.ReturnFullContactData, "ReturnFullContactData", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Attribute);
			XmlValueWriter.WriteEnum(writer, obj.SearchScope, "SearchScope", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Attribute);
			// ContactDataShape is optional and is written only when its Specified flag is set.
			// ReturnFullContactData and SearchScope above are always written.
			if (obj.ContactDataShapeSpecified)
			{
				XmlValueWriter.WriteEnum(writer, obj.ContactDataShape, "ContactDataShape", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Attribute);
			}

			if (obj.ParentFolderIds != null)
			{
				writer.WriteStartElement("m", "ParentFolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");

				// Items are dispatched on exact runtime type. A DistinguishedFolderIdType becomes
				// DistinguishedFolderId, a FolderIdType becomes FolderId, and any other type,
				// including a subclass of either, writes nothing for that entry.
				foreach (BaseFolderIdType _itemXmlMessage in obj.ParentFolderIds)
				{
					if (_itemXmlMessage.GetType() == typeof(DistinguishedFolderIdType))
					{
						distinguishedFolderIdSerializer = SerializableDistinguishedFolderIdType.Create("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						distinguishedFolderIdSerializer.Serialize(writer, (DistinguishedFolderIdType)_itemXmlMessage);
					}

					// This is a separate if rather than an else. The two exact-type tests cannot
					// both be true, so each item writes at most one element.
					if (_itemXmlMessage.GetType() == typeof(FolderIdType))
					{
						folderIdSerializer = SerializableFolderIdType.Create("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						folderIdSerializer.Serialize(writer, (FolderIdType)_itemXmlMessage);
					}
				}
				writer.WriteEndElement();
			}

			// UnresolvedEntry is the last child and always follows the folder list.
			XmlValueWriter.WriteString(writer, obj.UnresolvedEntry, "UnresolvedEntry", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);

			if (XmlElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// The class serializes GetClientAccessTokenType even though its own name ends in RequestType.
	/// Create and the registry lookup both use this class's name.
	/// </summary>
	internal class SerializableGetClientAccessTokenRequestType : EwsXmlSerializer<GetClientAccessTokenType>
	{
		private SerializableBaseRequestType baseSerializer;
		private SerializableTokenRequestType tokenRequestSerializer;

		public static SerializableGetClientAccessTokenRequestType Create(string elementName, string xmlNamespace)
		{
			SerializableGetClientAccessTokenRequestType s_getClientAccessTokenRequestType = SerializerRegistry.Get<SerializableGetClientAccessTokenRequestType>(xmlNamespace + "/" + elementName);
			if (s_getClientAccessTokenRequestType == null)
			{
				s_getClientAccessTokenRequestType = new SerializableGetClientAccessTokenRequestType(elementName, xmlNamespace);
				SerializerRegistry.Register(s_getClientAccessTokenRequestType);
			}

			return s_getClientAccessTokenRequestType;
		}

		public SerializableGetClientAccessTokenRequestType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = SerializableBaseRequestType.Create(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, GetClientAccessTokenType obj)
		{
			string element = XmlElementName;

			if (element != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetDefaultPrefixForNamespace(XmlNamespace), XmlElementName, XmlNamespace);
			}

			baseSerializer.SerializeMembers(writer, obj);
			// A null TokenRequests list leaves only the base members inside the element, while an
			// empty list writes an empty TokenRequests wrapper.
			if (obj.TokenRequests != null)
			{
				writer.WriteStartElement("m", "TokenRequests", "http://schemas.microsoft.com/exchange/services/2006/messages");

				foreach (TokenRequestType _itemXmlMessage in obj.TokenRequests)
				{
					// Each token request is written as a TokenRequest element in the types
					// namespace, and the field ends up holding the serializer used for the last
					// item.
					tokenRequestSerializer = SerializableTokenRequestType.Create("TokenRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
					tokenRequestSerializer.Serialize(writer, _itemXmlMessage);
				}
				writer.WriteEndElement();
			}

			if (XmlElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a GetAttachment request: base members, an optional AttachmentShape, then the
	/// AttachmentIds list.
	/// </summary>
	internal class SerializableGetAttachmentType : EwsXmlSerializer<GetAttachmentType>
	{
		private SerializableBaseRequestType baseSerializer;
		private SerializableAttachmentResponseShapeType attachmentShapeSerializer;
		private SerializableRequestAttachmentIdType attachmentIdSerializer;

		public static SerializableGetAttachmentType Create(string elementName, string xmlNamespace)
		{
			SerializableGetAttachmentType s_getAttachmentType = SerializerRegistry.Get<SerializableGetAttachmentType>(xmlNamespace + "/" + elementName);
			if (s_getAttachmentType == null)
			{
				s_getAttachmentType = new SerializableGetAttachmentType(elementName, xmlNamespace);
				SerializerRegistry.Register(s_getAttachmentType);
			}

			return s_getAttachmentType;
		}

		public SerializableGetAttachmentType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = SerializableBaseRequestType.Create(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, GetAttachmentType obj)
		{
			string element = XmlElementName;

			if (element != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetDefaultPrefixForNamespace(XmlNamespace), XmlElementName, XmlNamespace);
			}

			baseSerializer.SerializeMembers(writer, obj);
			// AttachmentShape is written before AttachmentIds, so swapping these blocks changes
			// the child order in the output.
			if (obj.AttachmentShape != null)
			{
				attachmentShapeSerializer = SerializableAttachmentResponseShapeType.Create("AttachmentShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				attachmentShapeSerializer.Serialize(writer, obj.AttachmentShape);
			}

			if (obj.AttachmentIds != null)
			{
				writer.WriteStartElement("m", "AttachmentIds", "http://schemas.microsoft.com/exchange/services/2006/messages");

				foreach (RequestAttachmentIdType _itemXmlMessage in obj.AttachmentIds)
				{
					// Each id becomes an AttachmentId element in the types namespace. The delete
					// request below uses the same element and namespace pair.
					attachmentIdSerializer = SerializableRequestAttachmentIdType.Create("AttachmentId", "http://schemas.microsoft.com/exchange/services/2006/types");
					attachmentIdSerializer.Serialize(writer, _itemXmlMessage);
				}
				writer.WriteEndElement();
			}

			if (XmlElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Has the same layout as the get-attachment request without the response shape: base members
	/// followed by the AttachmentIds list.
	/// </summary>
	internal class SerializableDeleteAttachmentType : EwsXmlSerializer<DeleteAttachmentType>
	{
		private SerializableBaseRequestType baseSerializer;
		private SerializableRequestAttachmentIdType attachmentIdSerializer;

		public static SerializableDeleteAttachmentType Create(string elementName, string xmlNamespace)
		{
			SerializableDeleteAttachmentType s_deleteAttachmentType = SerializerRegistry.Get<SerializableDeleteAttachmentType>(xmlNamespace + "/" + elementName);
			if (s_deleteAttachmentType == null)
			{
				s_deleteAttachmentType = new SerializableDeleteAttachmentType(elementName, xmlNamespace);
				SerializerRegistry.Register(s_deleteAttachmentType);
			}

			return s_deleteAttachmentType;
		}

		public SerializableDeleteAttachmentType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = SerializableBaseRequestType.Create(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, DeleteAttachmentType obj)
		{
			string element = XmlElementName;

			if (element != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetDefaultPrefixForNamespace(XmlNamespace), XmlElementName, XmlNamespace);
			}

			baseSerializer.SerializeMembers(writer, obj);
			// With a null list only the base members are written; with an empty list an empty
			// AttachmentIds wrapper appears.
			if (obj.AttachmentIds != null)
			{
				writer.WriteStartElement("m", "AttachmentIds", "http://schemas.microsoft.com/exchange/services/2006/messages");

				foreach (RequestAttachmentIdType _itemXmlMessage in obj.AttachmentIds)
				{
					attachmentIdSerializer = SerializableRequestAttachmentIdType.Create("AttachmentId", "http://schemas.microsoft.com/exchange/services/2006/types");
					attachmentIdSerializer.Serialize(writer, _itemXmlMessage);
				}
				writer.WriteEndElement();
			}

			if (XmlElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a CreateAttachment request: base members, an optional ParentItemId, then an
	/// Attachments list that holds file and item attachments.
	/// </summary>
	internal class SerializableCreateAttachmentType : EwsXmlSerializer<CreateAttachmentType>
	{
		private SerializableBaseRequestType baseSerializer;
		private SerializableItemIdType itemIdSerializer;
		private SerializableFileAttachmentType fileAttachmentSerializer;
		private SerializableItemAttachmentType itemAttachmentSerializer;

		public static SerializableCreateAttachmentType Create(string elementName, string xmlNamespace)
		{
			SerializableCreateAttachmentType s_createAttachmentType = SerializerRegistry.Get<SerializableCreateAttachmentType>(xmlNamespace + "/" + elementName);
			if (s_createAttachmentType == null)
			{
				s_createAttachmentType = new SerializableCreateAttachmentType(elementName, xmlNamespace);
				SerializerRegistry.Register(s_createAttachmentType);
			}

			return s_createAttachmentType;
		}

		public SerializableCreateAttachmentType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = SerializableBaseRequestType.Create(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, CreateAttachmentType obj)
		{
			string element = XmlElementName;

			if (element != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetDefaultPrefixForNamespace(XmlNamespace), XmlElementName, XmlNamespace);
			}

			baseSerializer.SerializeMembers(writer, obj);
			// The parent id reuses the item-id serializer under the element name ParentItemId in
			// the messages namespace.
			if (obj.ParentItemId != null)
			{
				itemIdSerializer = SerializableItemIdType.Create("ParentItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				itemIdSerializer.Serialize(writer, obj.ParentItemId);
			}

			if (obj.Attachments != null)
			{
				writer.WriteStartElement("m", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/messages");

				// As with the folder ids in ResolveNames, only exact FileAttachmentType or
				// ItemAttachmentType instances produce output. An attachment of any other runtime
				// type is skipped, while the Attachments wrapper is still written.
				foreach (AttachmentType _itemXmlMessage in obj.Attachments)
				{
					if (_itemXmlMessage.GetType() == typeof(FileAttachmentType))
					{
						fileAttachmentSerializer = SerializableFileAttachmentType.Create("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						fileAttachmentSerializer.Serialize(writer, (FileAttachmentType)_itemXmlMessage);
					}

					if (_itemXmlMessage.GetType() == typeof(ItemAttachmentType))
					{
						itemAttachmentSerializer = SerializableItemAttachmentType.Create("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemAttachmentSerializer.Serialize(writer, (ItemAttachmentType)_itemXmlMessage);
					}
				}
				writer.WriteEndElement();
			}

			if (XmlElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a GetIdentityProperties request: base members, an optional list of property names,
	/// then Identity.
	/// </summary>
	internal class SerializableGetIdentityPropertiesType : EwsXmlSerializer<GetIdentityPropertiesType>
	{
		private SerializableBaseRequestType baseSerializer;

		public static SerializableGetIdentityPropertiesType Create(string elementName, string xmlNamespace)
		{
			SerializableGetIdentityPropertiesType s_getIdentityPropertiesType = SerializerRegistry.Get<SerializableGetIdentityPropertiesType>(xmlNamespace + "/" + elementName);
			if (s_getIdentityPropertiesType == null)
			{
				s_getIdentityPropertiesType = new SerializableGetIdentityPropertiesType(elementName, xmlNamespace);
				SerializerRegistry.Register(s_getIdentityPropertiesType);
			}

			return s_getIdentityPropertiesType;
		}

		public SerializableGetIdentityPropertiesType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = SerializableBaseRequestType.Create(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, GetIdentityPropertiesType obj)
		{
			string element = XmlElementName;

			if (element != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetDefaultPrefixForNamespace(XmlNamespace), XmlElementName, XmlNamespace);
			}

			baseSerializer.SerializeMembers(writer, obj);
			if (obj.Properties != null)
			{
				writer.WriteStartElement("m", "Properties", "http://schemas.microsoft.com/exchange/services/2006/messages");

				// Each string becomes its own String element in the types namespace. For example,
				// two names give two String children inside Properties.
				foreach (string _itemXmlMessage in obj.Properties)
				{
					XmlValueWriter.WriteString(writer, _itemXmlMessage, "String", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
				}
				writer.WriteEndElement();
			}

			// Identity follows Properties and is written on every call, with no null check here.
			XmlValueWriter.WriteString(writer, obj.Identity, "Identity", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);

			if (XmlElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes base members followed by a single ExternalDirectoryObjectId string element.
	/// </summary>
	internal class SerializableExternalDirectoryObjectRequestType : EwsXmlSerializer<ExternalDirectoryObjectRequestType>
	{
		private SerializableBaseRequestType baseSerializer;

		public static SerializableExternalDirectoryObjectRequestType Create(string elementName, string xmlNamespace)
		{
			SerializableExternalDirectoryObjectRequestType s_externalDirectoryObjectRequestType = SerializerRegistry.Get<SerializableExternalDirectoryObjectRequestType>(xmlNamespace + "/" + elementName);
			if (s_externalDirectoryObjectRequestType == null)
			{
				s_externalDirectoryObjectRequestType = new SerializableExternalDirectoryObjectRequestType(elementName, xmlNamespace);
				SerializerRegistry.Register(s_externalDirectoryObjectRequestType);
			}

			return s_externalDirectoryObjectRequestType;
		}

		public SerializableExternalDirectoryObjectRequestType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = SerializableBaseRequestType.Create(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, ExternalDirectoryObjectRequestType obj)
		{
			string element = XmlElementName;

			if (element != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetDefaultPrefixForNamespace(XmlNamespace), XmlElementName, XmlNamespace);
			}

			baseSerializer.SerializeMembers(writer, obj);
			XmlValueWriter.WriteString(writer, obj.ExternalDirectoryObjectId, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);

			if (XmlElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes an association request: base members, then the optional Association and Master
	/// children in that order.
	/// </summary>
	internal class SerializableAssociationRequestType : EwsXmlSerializer<AssociationRequestType>
	{
		private SerializableBaseRequestType baseSerializer;
		private SerializableAssociationType associationSerializer;
		private SerializableMasterType masterSerializer;

		public static SerializableAssociationRequestType Create(string elementName, string xmlNamespace)
		{
			SerializableAssociationRequestType s_associationRequestType = SerializerRegistry.Get<SerializableAssociationRequestType>(xmlNamespace + "/" + elementName);
			if (s_associationRequestType == null)
			{
				s_associationRequestType = new SerializableAssociationRequestType(elementName, xmlNamespace);
				SerializerRegistry.Register(s_associationRequestType);
			}

			return s_associationRequestType;
		}

		public SerializableAssociationRequestType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = SerializableBaseRequestType.Create(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, AssociationRequestType obj)
		{
			string element = XmlElementName;

			if (element != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetDefaultPrefixForNamespace(XmlNamespace), XmlElementName, XmlNamespace);
			}

			baseSerializer.SerializeMembers(writer, obj);
			// Association and Master are independent optional children, so either, both or neither
			// may appear, always with Association first.
			if (obj.Association != null)
			{
				associationSerializer = SerializableAssociationType.Create("Association", "http://schemas.microsoft.com/exchange/services/2006/messages");
				associationSerializer.Serialize(writer, obj.Association);
			}

			if (obj.Master != null)
			{
				masterSerializer = SerializableMasterType.Create("Master", "http://schemas.microsoft.com/exchange/services/2006/messages");
				masterSerializer.Serialize(writer, obj.Master);
			}

			if (XmlElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a GetPersona request: base members, then an optional PersonaId and an optional
	/// EmailAddress.
	/// </summary>
	internal class SerializableGetPersonaType : EwsXmlSerializer<GetPersonaType>
	{
		private SerializableBaseRequestType baseSerializer;
		private SerializableItemIdType personaIdSerializer;
		private SerializableEmailAddressType emailAddressSerializer;

		public static SerializableGetPersonaType Create(string elementName, string xmlNamespace)
		{
			SerializableGetPersonaType s_getPersonaType = SerializerRegistry.Get<SerializableGetPersonaType>(xmlNamespace + "/" + elementName);
			if (s_getPersonaType == null)
			{
				s_getPersonaType = new SerializableGetPersonaType(elementName, xmlNamespace);
				SerializerRegistry.Register(s_getPersonaType);
			}

			return s_getPersonaType;
		}

		public SerializableGetPersonaType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = SerializableBaseRequestType.Create(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, GetPersonaType obj)
		{
			string element = XmlElementName;

			if (element != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetDefaultPrefixForNamespace(XmlNamespace), XmlElementName, XmlNamespace);
			}

			baseSerializer.SerializeMembers(writer, obj);
			if (obj.PersonaId != null)
			{
				// PersonaId is written through the item-id serializer, so it takes the item-id
				// shape under the element name PersonaId.
				personaIdSerializer = SerializableItemIdType.Create("PersonaId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				personaIdSerializer.Serialize(writer, obj.PersonaId);
			}

			// EmailAddress is written through the email-address serializer in the messages
			// namespace, after any PersonaId.
			if (obj.EmailAddress != null)
			{
				emailAddressSerializer = SerializableEmailAddressType.Create("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/messages");
				emailAddressSerializer.Serialize(writer, obj.EmailAddress);
			}

			if (XmlElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a FindPeople request: base members, then the optional shape, page view, restrictions,
	/// sort order and parent folder, and finally QueryString, in that fixed order.
	/// </summary>
	internal class SerializableFindPeopleRequestType : EwsXmlSerializer<FindPeopleType>
	{
		private SerializableBaseRequestType baseSerializer;
		private SerializablePersonaResponseShapeType personaShapeSerializer;
		private SerializableIndexedPageViewType indexedPageViewSerializer;
		private SerializableRestrictionType restrictionSerializer;
		private SerializableFieldOrderType fieldOrderSerializer;
		private SerializableTargetFolderIdType targetFolderIdSerializer;

		public static SerializableFindPeopleRequestType Create(string elementName, string xmlNamespace)
		{
			SerializableFindPeopleRequestType s_findPeopleRequestType = SerializerRegistry.Get<SerializableFindPeopleRequestType>(xmlNamespace + "/" + elementName);
			if (s_findPeopleRequestType == null)
			{
				s_findPeopleRequestType = new SerializableFindPeopleRequestType(elementName, xmlNamespace);
				SerializerRegistry.Register(s_findPeopleRequestType);
			}

			return s_findPeopleRequestType;
		}

		public SerializableFindPeopleRequestType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = SerializableBaseRequestType.Create(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, FindPeopleType obj)
		{
			string element = XmlElementName;

			if (element != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetDefaultPrefixForNamespace(XmlNamespace), XmlElementName, XmlNamespace);
			}

			baseSerializer.SerializeMembers(writer, obj);
			if (obj.PersonaShape != null)
			{
				personaShapeSerializer = SerializablePersonaResponseShapeType.Create("PersonaShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				personaShapeSerializer.Serialize(writer, obj.PersonaShape);
			}

			// The page view is written under the element name IndexedPageItemView.
			if (obj.IndexedPageItemView != null)
			{
				indexedPageViewSerializer = SerializableIndexedPageViewType.Create("IndexedPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
				indexedPageViewSerializer.Serialize(writer, obj.IndexedPageItemView);
			}

			if (obj.Restriction != null)
			{
				restrictionSerializer = SerializableRestrictionType.Create("Restriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
				restrictionSerializer.Serialize(writer, obj.Restriction);
			}

			// The same field is reused for AggregationRestriction under a different element name,
			// so after a call it holds whichever restriction serializer ran last.
			if (obj.AggregationRestriction != null)
			{
				restrictionSerializer = SerializableRestrictionType.Create("AggregationRestriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
				restrictionSerializer.Serialize(writer, obj.AggregationRestriction);
			}

			// Each FieldOrder element in the types namespace keeps the list's order, which sets
			// the sort priority sent. A null list omits SortOrder.
			if (obj.SortOrder != null)
			{
				writer.WriteStartElement("m", "SortOrder", "http://schemas.microsoft.com/exchange/services/2006/messages");

				foreach (FieldOrderType _itemXmlMessage in obj.SortOrder)
				{
					fieldOrderSerializer = SerializableFieldOrderType.Create("FieldOrder", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldOrderSerializer.Serialize(writer, _itemXmlMessage);
				}
				writer.WriteEndElement();
			}

			// ParentFolderId uses the target-folder-id serializer, not the plain folder-id one.
			if (obj.ParentFolderId != null)
			{
				targetFolderIdSerializer = SerializableTargetFolderIdType.Create("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				targetFolderIdSerializer.Serialize(writer, obj.ParentFolderId);
			}

			// QueryString closes the sequence after ParentFolderId and has no null check at this
			// level.
			XmlValueWriter.WriteString(writer, obj.QueryString, "QueryString", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);

			if (XmlElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
