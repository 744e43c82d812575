/*
 * Turns in-memory mail, item and response objects into XML through an XmlWriter, with one
 * serializer class per data type. Each class is obtained through its static Create, which looks
 * for a shared instance under the key namespace + "/" + name and builds and registers one only
 * when none is found. Serialize opens a wrapper element when the inherited xmlns value is set,
 * lets a base-type serializer write the inherited members first, writes the type's own members in
 * a fixed order, and then closes the wrapper. Nested objects and collection entries go to other
 * serializers in this file, fetched through Create when they are needed. Writing a response
 * therefore walks down the object tree from the response to its leaf records, all into the same
 * writer.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace Rebex.Ews
{
	/// <summary>
	/// Writes a URL entity: the shared entity members come first, then a Url child element in the
	/// types namespace.
	/// </summary>
	internal class UrlEntityTypeSerializer : ItemSerializer<UrlEntityType>
	{
		/// <summary>
		/// Serializer for the inherited entity members; fetched once in the constructor and reused
		/// on every Serialize call.
		/// </summary>
		private EntityTypeSerializer entitySerializer;

		/// <summary>
		/// Returns the cached serializer for this name and namespace, creating and registering one
		/// on first use. For name "Url" in namespace N the key is N followed by "/Url". A null name
		/// gives just N followed by "/", because C# string concatenation treats null as an empty
		/// string.
		/// </summary>
		public static UrlEntityTypeSerializer Create(string qualifiedName, string defaultNamespace)
		{
			UrlEntityTypeSerializer serializer = ItemBase.GetSerializer<UrlEntityTypeSerializer>(defaultNamespace + "/" + qualifiedName);
			// A miss means nothing is registered under this key yet; later calls with the same
			// name and namespace get back the instance added here instead of building a new one.
			if (serializer == null)
			{
				serializer = new UrlEntityTypeSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Asks for the entity serializer with a null name, so it is cached under the namespace key
		/// alone and shared with any other caller that asks the same way, such as the e-mail
		/// address entity serializer below.
		/// </summary>
		public UrlEntityTypeSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
			this.entitySerializer = EntityTypeSerializer.Create(null, defaultNamespace);
		}

		public override void Serialize(XmlWriter WR, UrlEntityType INSTANCE)
		{
			// When xmlns is set, it is passed as the local name of the wrapper element, with the
			// prefix looked up for WK_INTERNAL_NAMESPACE. When it is null, the members are written
			// straight into whatever element the caller already has open.
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			// The inherited entity members are written before Url, so base members come first in
			// the output; swapping the two calls changes the child order.
			entitySerializer.Serialize(WR, INSTANCE);
			XmlHelper.WriteElement(WR, INSTANCE.Url, "Url", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			// Closes the wrapper under the same test that opened it, so start and end calls stay
			// balanced whether or not a wrapper was written.
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Same shape as the URL entity writer, with EmailAddress as the one member written after the
	/// shared entity members.
	/// </summary>
	internal class EmailAddressEntityTypeSerializer : ItemSerializer<EmailAddressEntityType>
	{
		private EntityTypeSerializer entitySerializer;

		public static EmailAddressEntityTypeSerializer Create(string qualifiedName, string defaultNamespace)
		{
			EmailAddressEntityTypeSerializer serializer = ItemBase.GetSerializer<EmailAddressEntityTypeSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new EmailAddressEntityTypeSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public EmailAddressEntityTypeSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
			// Fetched with a null name under the same namespace key as in the URL entity writer,
			// so with an equal namespace both receive one cached entity serializer.
			this.entitySerializer = EntityTypeSerializer.Create(null, defaultNamespace);
		}

		public override void Serialize(XmlWriter WR, EmailAddressEntityType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			entitySerializer.Serialize(WR, INSTANCE);
			XmlHelper.WriteElement(WR, INSTANCE.EmailAddress, "EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a retention tag as a single element: IsExplicit goes out as the Attribute member kind
	/// and Value as the element's text, with no child elements.
	/// </summary>
	internal class RetentionTagTypeSerializer : ItemSerializer<RetentionTagType>
	{
		public static RetentionTagTypeSerializer Create(string qualifiedName, string defaultNamespace)
		{
			RetentionTagTypeSerializer serializer = ItemBase.GetSerializer<RetentionTagTypeSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new RetentionTagTypeSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public RetentionTagTypeSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
		}

		public override void Serialize(XmlWriter WR, RetentionTagType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			// IsExplicit is requested as an attribute before any text is written. XmlWriter
			// accepts attributes on an element only until its content begins, so this call must
			// stay ahead of WriteText. With xmlns null, the attribute would land on the caller's
			// open element.
			XmlHelper.WriteElement(WR, INSTANCE.IsExplicit, "IsExplicit", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Attribute);
			// Value becomes the text content of the current element rather than a named child
			// element.
			XmlHelper.WriteText(WR, INSTANCE.Value);
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes rights-management license data. Each value-typed permission flag appears only when
	/// its paired Specified flag is true, while the template and owner members are passed to the
	/// helper on every call.
	/// </summary>
	internal class RightsManagementLicenseDataTypeSerializer : ItemSerializer<RightsManagementLicenseDataType>
	{
		public static RightsManagementLicenseDataTypeSerializer Create(string qualifiedName, string defaultNamespace)
		{
			RightsManagementLicenseDataTypeSerializer serializer = ItemBase.GetSerializer<RightsManagementLicenseDataTypeSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new RightsManagementLicenseDataTypeSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public RightsManagementLicenseDataTypeSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
		}

		public override void Serialize(XmlWriter WR, RightsManagementLicenseDataType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			// The Specified flags let an unset value be left out instead of being sent as a
			// default. For example, with EditAllowedSpecified false, EditAllowed is omitted
			// entirely even though its field still holds false.
			if (INSTANCE.RightsManagedMessageDecryptionStatusSpecified)
			{
				XmlHelper.WriteElement(WR, INSTANCE.RightsManagedMessageDecryptionStatus, "RightsManagedMessageDecryptionStatus", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			}
			// RmsTemplateId, TemplateName and TemplateDescription have no guard here; how a null
			// value is written is decided inside XmlHelper.WriteElement.
			XmlHelper.WriteElement(WR, INSTANCE.RmsTemplateId, "RmsTemplateId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.TemplateName, "TemplateName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.TemplateDescription, "TemplateDescription", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			if (INSTANCE.EditAllowedSpecified)
			{
				XmlHelper.WriteElement(WR, INSTANCE.EditAllowed, "EditAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			}
			if (INSTANCE.ReplyAllowedSpecified)
			{
				XmlHelper.WriteElement(WR, INSTANCE.ReplyAllowed, "ReplyAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			}
			if (INSTANCE.ReplyAllAllowedSpecified)
			{
				XmlHelper.WriteElement(WR, INSTANCE.ReplyAllAllowed, "ReplyAllAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			}
			if (INSTANCE.ForwardAllowedSpecified)
			{
				XmlHelper.WriteElement(WR, INSTANCE.ForwardAllowed, "ForwardAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			}
			if (INSTANCE.ModifyRecipientsAllowedSpecified)
			{
				XmlHelper.WriteElement(WR, INSTANCE.ModifyRecipientsAllowed, "ModifyRecipientsAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			}
			if (INSTANCE.ExtractAllowedSpecified)
			{
				XmlHelper.WriteElement(WR, INSTANCE.ExtractAllowed, "ExtractAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			}
			if (INSTANCE.PrintAllowedSpecified)
			{
				XmlHelper.WriteElement(WR, INSTANCE.PrintAllowed, "PrintAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			}
			if (INSTANCE.ExportAllowedSpecified)
			{
				XmlHelper.WriteElement(WR, INSTANCE.ExportAllowed, "ExportAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			}
			if (INSTANCE.ProgrammaticAccessAllowedSpecified)
			{
				XmlHelper.WriteElement(WR, INSTANCE.ProgrammaticAccessAllowed, "ProgrammaticAccessAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			}
			// IsOwner follows the same rule as the permission flags above: it is written only when
			// IsOwnerSpecified is true.
			if (INSTANCE.IsOwnerSpecified)
			{
				XmlHelper.WriteElement(WR, INSTANCE.IsOwner, "IsOwner", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			}
			// ContentOwner and ContentExpiryDate close the record without a guard. The order of
			// calls in this method is the order of child elements in the output.
			XmlHelper.WriteElement(WR, INSTANCE.ContentOwner, "ContentOwner", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.ContentExpiryDate, "ContentExpiryDate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a distribution list: the common item members through the item serializer, then the
	/// display and filing names, the optional contact source, and a Members collection whose
	/// entries go to MemberTypeSerializer.
	/// </summary>
	internal class DistributionListTypeSerializer : ItemSerializer<DistributionListType>
	{
		/// <summary>
		/// Item-level serializer fetched once in the constructor under a null name and used for the
		/// inherited item members.
		/// </summary>
		private ItemTypeSerializer itemSerializer;
		/// <summary>
		/// Not set in the constructor; Serialize assigns it for each member entry, so it holds
		/// whatever Create last returned.
		/// </summary>
		private MemberTypeSerializer memberSerializer;

		public static DistributionListTypeSerializer Create(string qualifiedName, string defaultNamespace)
		{
			DistributionListTypeSerializer serializer = ItemBase.GetSerializer<DistributionListTypeSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new DistributionListTypeSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public DistributionListTypeSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
			this.itemSerializer = ItemTypeSerializer.Create(null, defaultNamespace);
		}

		public override void Serialize(XmlWriter WR, DistributionListType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			// Writes the inherited item members first, so they precede DisplayName and the other
			// list-specific children.
			itemSerializer.Serialize(WR, INSTANCE);
			XmlHelper.WriteElement(WR, INSTANCE.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.FileAs, "FileAs", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			// ContactSource is an enum written through WriteEnumElement, and only when
			// ContactSourceSpecified is true.
			if (INSTANCE.ContactSourceSpecified)
			{
				XmlHelper.WriteEnumElement(WR, INSTANCE.ContactSource, "ContactSource", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			}
			// A null Members list leaves out the wrapper entirely. An empty list still writes an
			// empty Members element, because the loop runs zero times between the start and end
			// calls.
			if (INSTANCE.Members != null)
			{
				WR.WriteStartElement("t", "Members", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (MemberType member in INSTANCE.Members)
				{
					// Create is called for each entry, but after the first call it finds the
					// instance cached under the types namespace key ending in "/Member" and
					// returns that same object.
					memberSerializer = MemberTypeSerializer.Create("Member", "http://schemas.microsoft.com/exchange/services/2006/types");
					memberSerializer.Serialize(WR, member);
				}
				WR.WriteEndElement();
			}
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes one list member: Key as the Attribute member kind, then the optional Mailbox address
	/// and the optional Status enum.
	/// </summary>
	internal class MemberTypeSerializer : ItemSerializer<MemberType>
	{
		/// <summary>
		/// Assigned only when a member has a mailbox. Because it is fetched through Create, every
		/// member shares the one cached Mailbox serializer.
		/// </summary>
		private EmailAddressTypeSerializer mailboxSerializer;

		public static MemberTypeSerializer Create(string qualifiedName, string defaultNamespace)
		{
			MemberTypeSerializer serializer = ItemBase.GetSerializer<MemberTypeSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new MemberTypeSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public MemberTypeSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
		}

		public override void Serialize(XmlWriter WR, MemberType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			// Key is emitted before any child element, because XmlWriter accepts attributes only
			// while the element has no content yet; moving it below the Mailbox block would break
			// that rule.
			XmlHelper.WriteElement(WR, INSTANCE.Key, "Key", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Attribute);
			// A null Mailbox writes nothing for that member rather than an empty element.
			if (INSTANCE.Mailbox != null)
			{
				mailboxSerializer = EmailAddressTypeSerializer.Create("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
				mailboxSerializer.Serialize(WR, INSTANCE.Mailbox);
			}
			// Status is an enum guarded by StatusSpecified, so an unset status is omitted.
			if (INSTANCE.StatusSpecified)
			{
				XmlHelper.WriteEnumElement(WR, INSTANCE.Status, "Status", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			}
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes the response for non-indexable item details: the common response message members
	/// first, then the optional result object.
	/// </summary>
	internal class GetNonIndexableItemDetailsResponseSerializer : ItemSerializer<GetNonIndexableItemDetailsResponseType>
	{
		private ResponseMessageTypeSerializer responseSerializer;
		private NonIndexableItemDetailsResultTypeSerializer resultSerializer;

		public static GetNonIndexableItemDetailsResponseSerializer Create(string qualifiedName, string defaultNamespace)
		{
			GetNonIndexableItemDetailsResponseSerializer serializer = ItemBase.GetSerializer<GetNonIndexableItemDetailsResponseSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new GetNonIndexableItemDetailsResponseSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public GetNonIndexableItemDetailsResponseSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
			// The response-message serializer is fetched with a null name and cached under the
			// namespace key alone, so the other response writers here that ask with the same
			// namespace share it.
			this.responseSerializer = ResponseMessageTypeSerializer.Create(null, defaultNamespace);
		}

		public override void Serialize(XmlWriter WR, GetNonIndexableItemDetailsResponseType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			// INSTANCE is handed over whole so the common response members are written before
			// NonIndexableItemDetailsResult.
			responseSerializer.Serialize(WR, INSTANCE);
			if (INSTANCE.NonIndexableItemDetailsResult != null)
			{
				// The result element is requested in the messages namespace, while its nested
				// Items and FailedMailboxes wrappers use the types namespace.
				resultSerializer = NonIndexableItemDetailsResultTypeSerializer.Create("NonIndexableItemDetailsResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
				resultSerializer.Serialize(WR, INSTANCE.NonIndexableItemDetailsResult);
			}
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes the details result as up to two collections, Items and FailedMailboxes. Each has its
	/// own wrapper and is skipped when null.
	/// </summary>
	internal class NonIndexableItemDetailsResultTypeSerializer : ItemSerializer<NonIndexableItemDetailsResultType>
	{
		/// <summary>
		/// Both fields hold the cached per-entry serializers last fetched in Serialize; neither is
		/// set in the constructor.
		/// </summary>
		private NonIndexableItemDetailTypeSerializer detailSerializer;
		private FailedMailboxDetailTypeSerializer failedMailboxSerializer;

		public static NonIndexableItemDetailsResultTypeSerializer Create(string qualifiedName, string defaultNamespace)
		{
			NonIndexableItemDetailsResultTypeSerializer serializer = ItemBase.GetSerializer<NonIndexableItemDetailsResultTypeSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new NonIndexableItemDetailsResultTypeSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public NonIndexableItemDetailsResultTypeSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
		}

		public override void Serialize(XmlWriter WR, NonIndexableItemDetailsResultType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			// Items is written before FailedMailboxes. Each wrapper is opened and closed around
			// its own loop, so the two collections are siblings and never nest.
			if (INSTANCE.Items != null)
			{
				WR.WriteStartElement("t", "Items", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (NonIndexableItemDetailType detail in INSTANCE.Items)
				{
					detailSerializer = NonIndexableItemDetailTypeSerializer.Create("NonIndexableItemDetail", "http://schemas.microsoft.com/exchange/services/2006/types");
					detailSerializer.Serialize(WR, detail);
				}
				WR.WriteEndElement();
			}
			// A null FailedMailboxes list omits its wrapper; an empty one yields an empty
			// FailedMailboxes element.
			if (INSTANCE.FailedMailboxes != null)
			{
				WR.WriteStartElement("t", "FailedMailboxes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (FailedMailboxDetailType failedMailbox in INSTANCE.FailedMailboxes)
				{
					failedMailboxSerializer = FailedMailboxDetailTypeSerializer.Create("FailedMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					failedMailboxSerializer.Serialize(WR, failedMailbox);
				}
				WR.WriteEndElement();
			}
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes one non-indexable item: its optional ItemId, the error code and description, the
	/// index and failure flags, the sort and attempt values, an optional last attempt time, and
	/// extra info.
	/// </summary>
	internal class NonIndexableItemDetailTypeSerializer : ItemSerializer<NonIndexableItemDetailType>
	{
		private ItemIdTypeSerializer itemIdSerializer;

		public static NonIndexableItemDetailTypeSerializer Create(string qualifiedName, string defaultNamespace)
		{
			NonIndexableItemDetailTypeSerializer serializer = ItemBase.GetSerializer<NonIndexableItemDetailTypeSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new NonIndexableItemDetailTypeSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public NonIndexableItemDetailTypeSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
		}

		public override void Serialize(XmlWriter WR, NonIndexableItemDetailType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			// ItemId is an object and is omitted when null. Of the members below, only
			// LastAttemptTime has a guard.
			if (INSTANCE.ItemId != null)
			{
				itemIdSerializer = ItemIdTypeSerializer.Create("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdSerializer.Serialize(WR, INSTANCE.ItemId);
			}
			// ErrorCode is written as an enum through WriteEnumElement and has no Specified flag,
			// so it goes out on every call.
			XmlHelper.WriteEnumElement(WR, INSTANCE.ErrorCode, "ErrorCode", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.ErrorDescription, "ErrorDescription", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.IsPartiallyIndexed, "IsPartiallyIndexed", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.IsPermanentFailure, "IsPermanentFailure", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.SortValue, "SortValue", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.AttemptCount, "AttemptCount", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			// LastAttemptTime is written only when LastAttemptTimeSpecified is true, so an unset
			// time can be left out.
			if (INSTANCE.LastAttemptTimeSpecified)
			{
				XmlHelper.WriteElement(WR, INSTANCE.LastAttemptTime, "LastAttemptTime", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			}
			XmlHelper.WriteElement(WR, INSTANCE.AdditionalInfo, "AdditionalInfo", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes one failed mailbox as four unguarded child elements: Mailbox, ErrorCode, ErrorMessage
	/// and IsArchive, in that order.
	/// </summary>
	internal class FailedMailboxDetailTypeSerializer : ItemSerializer<FailedMailboxDetailType>
	{
		public static FailedMailboxDetailTypeSerializer Create(string qualifiedName, string defaultNamespace)
		{
			FailedMailboxDetailTypeSerializer serializer = ItemBase.GetSerializer<FailedMailboxDetailTypeSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new FailedMailboxDetailTypeSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public FailedMailboxDetailTypeSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
		}

		public override void Serialize(XmlWriter WR, FailedMailboxDetailType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			XmlHelper.WriteElement(WR, INSTANCE.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			// Here ErrorCode goes through WriteElement, not WriteEnumElement as in the item detail
			// writer above.
			XmlHelper.WriteElement(WR, INSTANCE.ErrorCode, "ErrorCode", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.ErrorMessage, "ErrorMessage", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.IsArchive, "IsArchive", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes the statistics response: the common response members, then a
	/// NonIndexableItemStatistics collection with one entry for each record.
	/// </summary>
	internal class GetNonIndexableItemStatisticsResponseSerializer : ItemSerializer<GetNonIndexableItemStatisticsResponseType>
	{
		private ResponseMessageTypeSerializer responseSerializer;
		private NonIndexableItemStatisticTypeSerializer statisticSerializer;

		public static GetNonIndexableItemStatisticsResponseSerializer Create(string qualifiedName, string defaultNamespace)
		{
			GetNonIndexableItemStatisticsResponseSerializer serializer = ItemBase.GetSerializer<GetNonIndexableItemStatisticsResponseSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new GetNonIndexableItemStatisticsResponseSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public GetNonIndexableItemStatisticsResponseSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
			this.responseSerializer = ResponseMessageTypeSerializer.Create(null, defaultNamespace);
		}

		public override void Serialize(XmlWriter WR, GetNonIndexableItemStatisticsResponseType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			responseSerializer.Serialize(WR, INSTANCE);
			// A null statistics list omits the wrapper; an empty list writes an empty wrapper
			// element.
			if (INSTANCE.NonIndexableItemStatistics != null)
			{
				// The collection wrapper uses the m prefix and the messages namespace, while each
				// entry is requested in the types namespace, so wrapper and entries differ in
				// namespace.
				WR.WriteStartElement("m", "NonIndexableItemStatistics", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (NonIndexableItemStatisticType statistic in INSTANCE.NonIndexableItemStatistics)
				{
					statisticSerializer = NonIndexableItemStatisticTypeSerializer.Create("NonIndexableItemStatistic", "http://schemas.microsoft.com/exchange/services/2006/types");
					statisticSerializer.Serialize(WR, statistic);
				}
				WR.WriteEndElement();
			}
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes one statistics record as Mailbox, ItemCount and ErrorMessage child elements, none of
	/// them guarded.
	/// </summary>
	internal class NonIndexableItemStatisticTypeSerializer : ItemSerializer<NonIndexableItemStatisticType>
	{
		public static NonIndexableItemStatisticTypeSerializer Create(string qualifiedName, string defaultNamespace)
		{
			NonIndexableItemStatisticTypeSerializer serializer = ItemBase.GetSerializer<NonIndexableItemStatisticTypeSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new NonIndexableItemStatisticTypeSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public NonIndexableItemStatisticTypeSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
		}

		public override void Serialize(XmlWriter WR, NonIndexableItemStatisticType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			XmlHelper.WriteElement(WR, INSTANCE.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.ItemCount, "ItemCount", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.ErrorMessage, "ErrorMessage", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes the get-hold response: the common response members followed by an optional
	/// MailboxHoldResult.
	/// </summary>
	internal class GetMailboxHoldResponseSerializer : ItemSerializer<GetMailboxHoldResponseType>
	{
		private ResponseMessageTypeSerializer responseSerializer;
		private MailboxHoldResultTypeSerializer resultSerializer;

		public static GetMailboxHoldResponseSerializer Create(string qualifiedName, string defaultNamespace)
		{
			GetMailboxHoldResponseSerializer serializer = ItemBase.GetSerializer<GetMailboxHoldResponseSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new GetMailboxHoldResponseSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public GetMailboxHoldResponseSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
			this.responseSerializer = ResponseMessageTypeSerializer.Create(null, defaultNamespace);
		}

		public override void Serialize(XmlWriter WR, GetMailboxHoldResponseType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			responseSerializer.Serialize(WR, INSTANCE);
			if (INSTANCE.MailboxHoldResult != null)
			{
				// Uses the same name and namespace as SetMailboxHoldResponseSerializer, so both
				// build the same cache key. Once either has registered the result serializer, the
				// other gets that instance back.
				resultSerializer = MailboxHoldResultTypeSerializer.Create("MailboxHoldResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
				resultSerializer.Serialize(WR, INSTANCE.MailboxHoldResult);
			}
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a hold result: HoldId and Query, then the per-mailbox statuses inside a
	/// MailboxHoldStatuses wrapper.
	/// </summary>
	internal class MailboxHoldResultTypeSerializer : ItemSerializer<MailboxHoldResultType>
	{
		private MailboxHoldStatusTypeSerializer statusSerializer;

		public static MailboxHoldResultTypeSerializer Create(string qualifiedName, string defaultNamespace)
		{
			MailboxHoldResultTypeSerializer serializer = ItemBase.GetSerializer<MailboxHoldResultTypeSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new MailboxHoldResultTypeSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public MailboxHoldResultTypeSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
		}

		public override void Serialize(XmlWriter WR, MailboxHoldResultType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			XmlHelper.WriteElement(WR, INSTANCE.HoldId, "HoldId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.Query, "Query", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			// A null status list omits the wrapper; an empty list writes an empty
			// MailboxHoldStatuses element.
			if (INSTANCE.MailboxHoldStatuses != null)
			{
				WR.WriteStartElement("t", "MailboxHoldStatuses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (MailboxHoldStatusType status in INSTANCE.MailboxHoldStatuses)
				{
					// Fetched for each entry; only the first lookup can create and register the
					// status serializer, and later ones return the cached instance.
					statusSerializer = MailboxHoldStatusTypeSerializer.Create("MailboxHoldStatus", "http://schemas.microsoft.com/exchange/services/2006/types");
					statusSerializer.Serialize(WR, status);
				}
				WR.WriteEndElement();
			}
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes one mailbox hold status as Mailbox, the Status enum and AdditionalInfo.
	/// </summary>
	internal class MailboxHoldStatusTypeSerializer : ItemSerializer<MailboxHoldStatusType>
	{
		public static MailboxHoldStatusTypeSerializer Create(string qualifiedName, string defaultNamespace)
		{
			MailboxHoldStatusTypeSerializer serializer = ItemBase.GetSerializer<MailboxHoldStatusTypeSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new MailboxHoldStatusTypeSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public MailboxHoldStatusTypeSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
		}

		public override void Serialize(XmlWriter WR, MailboxHoldStatusType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			XmlHelper.WriteElement(WR, INSTANCE.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			// Status has no Specified flag here and is always written, unlike MemberType.Status,
			// which is guarded.
			XmlHelper.WriteEnumElement(WR, INSTANCE.Status, "Status", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.AdditionalInfo, "AdditionalInfo", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes the set-hold response with the same layout as the get-hold response: the common
	/// response members, then the optional hold result.
	/// </summary>
	internal class SetMailboxHoldResponseSerializer : ItemSerializer<SetMailboxHoldResponseType>
	{
		private ResponseMessageTypeSerializer responseSerializer;
		private MailboxHoldResultTypeSerializer resultSerializer;

		public static SetMailboxHoldResponseSerializer Create(string qualifiedName, string defaultNamespace)
		{
			SetMailboxHoldResponseSerializer serializer = ItemBase.GetSerializer<SetMailboxHoldResponseSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new SetMailboxHoldResponseSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public SetMailboxHoldResponseSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
			this.responseSerializer = ResponseMessageTypeSerializer.Create(null, defaultNamespace);
		}

		public override void Serialize(XmlWriter WR, SetMailboxHoldResponseType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			responseSerializer.Serialize(WR, INSTANCE);
			// A null MailboxHoldResult writes nothing after the common response members.
			if (INSTANCE.MailboxHoldResult != null)
			{
				resultSerializer = MailboxHoldResultTypeSerializer.Create("MailboxHoldResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
				resultSerializer.Serialize(WR, INSTANCE.MailboxHoldResult);
			}
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes the discovery search configuration response: the common response members, then a
	/// DiscoverySearchConfigurations collection.
	/// </summary>
	internal class GetDiscoverySearchConfigurationResponseSerializer : ItemSerializer<GetDiscoverySearchConfigurationResponseType>
	{
		private ResponseMessageTypeSerializer responseSerializer;
		private DiscoverySearchConfigurationTypeSerializer configurationSerializer;

		public static GetDiscoverySearchConfigurationResponseSerializer Create(string qualifiedName, string defaultNamespace)
		{
			GetDiscoverySearchConfigurationResponseSerializer serializer = ItemBase.GetSerializer<GetDiscoverySearchConfigurationResponseSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new GetDiscoverySearchConfigurationResponseSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public GetDiscoverySearchConfigurationResponseSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
			this.responseSerializer = ResponseMessageTypeSerializer.Create(null, defaultNamespace);
		}

		public override void Serialize(XmlWriter WR, GetDiscoverySearchConfigurationResponseType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			responseSerializer.Serialize(WR, INSTANCE);
			// A null configuration list leaves out the wrapper; an empty list writes an empty one.
			if (INSTANCE.DiscoverySearchConfigurations != null)
			{
				// The wrapper uses the m prefix in the messages namespace, while each
				// configuration entry is requested in the types namespace.
				WR.WriteStartElement("m", "DiscoverySearchConfigurations", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (DiscoverySearchConfigurationType configuration in INSTANCE.DiscoverySearchConfigurations)
				{
					configurationSerializer = DiscoverySearchConfigurationTypeSerializer.Create("DiscoverySearchConfiguration", "http://schemas.microsoft.com/exchange/services/2006/types");
					configurationSerializer.Serialize(WR, configuration);
				}
				WR.WriteEndElement();
			}
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes one discovery search configuration: the id and query, the SearchableMailboxes
	/// collection, then the hold identity, managing organization and language.
	/// </summary>
	internal class DiscoverySearchConfigurationTypeSerializer : ItemSerializer<DiscoverySearchConfigurationType>
	{
		private SearchableMailboxTypeSerializer searchableMailboxSerializer;

		public static DiscoverySearchConfigurationTypeSerializer Create(string qualifiedName, string defaultNamespace)
		{
			DiscoverySearchConfigurationTypeSerializer serializer = ItemBase.GetSerializer<DiscoverySearchConfigurationTypeSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new DiscoverySearchConfigurationTypeSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public DiscoverySearchConfigurationTypeSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
		}

		public override void Serialize(XmlWriter WR, DiscoverySearchConfigurationType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			XmlHelper.WriteElement(WR, INSTANCE.SearchId, "SearchId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.SearchQuery, "SearchQuery", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			// The collection sits between SearchQuery and InPlaceHoldIdentity; moving this block
			// would change the child order. A null list omits the wrapper, and an empty list
			// writes an empty one.
			if (INSTANCE.SearchableMailboxes != null)
			{
				WR.WriteStartElement("t", "SearchableMailboxes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (SearchableMailboxType mailbox in INSTANCE.SearchableMailboxes)
				{
					// Fetched for each mailbox entry; after the first lookup it returns the cached
					// instance keyed by the types namespace and "/SearchableMailbox".
					searchableMailboxSerializer = SearchableMailboxTypeSerializer.Create("SearchableMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					searchableMailboxSerializer.Serialize(WR, mailbox);
				}
				WR.WriteEndElement();
			}
			XmlHelper.WriteElement(WR, INSTANCE.InPlaceHoldIdentity, "InPlaceHoldIdentity", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.ManagedByOrganization, "ManagedByOrganization", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.Language, "Language", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes one searchable mailbox as seven unguarded child elements, from Guid through
	/// ReferenceId, in the order of the calls.
	/// </summary>
	internal class SearchableMailboxTypeSerializer : ItemSerializer<SearchableMailboxType>
	{
		public static SearchableMailboxTypeSerializer Create(string qualifiedName, string defaultNamespace)
		{
			SearchableMailboxTypeSerializer serializer = ItemBase.GetSerializer<SearchableMailboxTypeSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new SearchableMailboxTypeSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public SearchableMailboxTypeSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
		}

		public override void Serialize(XmlWriter WR, SearchableMailboxType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			XmlHelper.WriteElement(WR, INSTANCE.Guid, "Guid", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.PrimarySmtpAddress, "PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.IsExternalMailbox, "IsExternalMailbox", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.ExternalEmailAddress, "ExternalEmailAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.IsMembershipGroup, "IsMembershipGroup", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			XmlHelper.WriteElement(WR, INSTANCE.ReferenceId, "ReferenceId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlMemberKind.Element);
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes the mailbox search response: the common response members, then an optional
	/// SearchMailboxesResult handed to its own serializer.
	/// </summary>
	internal class SearchMailboxesResponseSerializer : ItemSerializer<SearchMailboxesResponseType>
	{
		private ResponseMessageTypeSerializer responseSerializer;
		private SearchMailboxesResultTypeSerializer resultSerializer;

		public static SearchMailboxesResponseSerializer Create(string qualifiedName, string defaultNamespace)
		{
			SearchMailboxesResponseSerializer serializer = ItemBase.GetSerializer<SearchMailboxesResponseSerializer>(defaultNamespace + "/" + qualifiedName);
			if (serializer == null)
			{
				serializer = new SearchMailboxesResponseSerializer(qualifiedName, defaultNamespace);
				ItemBase.AddSerializer(serializer);
			}
			return serializer;
		}

		public SearchMailboxesResponseSerializer(string qualifiedName, string defaultNamespace) : base(qualifiedName, defaultNamespace)
		{
			this.responseSerializer = ResponseMessageTypeSerializer.Create(null, defaultNamespace);
		}

		public override void Serialize(XmlWriter WR, SearchMailboxesResponseType INSTANCE)
		{
			if (xmlns != null)
			{
				WR.WriteStartElement(EwsExtensions.GetPrefix(WK_INTERNAL_NAMESPACE), xmlns, WK_INTERNAL_NAMESPACE);
			}
			responseSerializer.Serialize(WR, INSTANCE);
			// A null result writes nothing after the common response members; a non-null one is
			// requested in the messages namespace under the name SearchMailboxesResult.
			if (INSTANCE.SearchMailboxesResult != null)
			{
				resultSerializer = SearchMailboxesResultTypeSerializer.Create("SearchMailboxesResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
				resultSerializer.Serialize(WR, INSTANCE.SearchMailboxesResult);
			}
			if (xmlns != null)
			{
				WR.WriteEndElement();
			}
		}
	}

}
