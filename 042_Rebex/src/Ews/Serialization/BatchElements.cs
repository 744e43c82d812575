/*
 * Writes rule-action, target-folder and message-tracking objects as nested XML elements in the
 * namespaces given below, one serializer class per object type. Each class gets its shared
 * instance from SerializerCache through GetInstance, which creates and caches one on the first
 * request. Each Write opens a wrapper element (unless the element name is null), writes child
 * elements in a fixed order, and hands nested objects to other serializers fetched the same way.
 * Null references, and value fields whose Specified flag is false, produce no element, so callers
 * need to set those flags for the values they want sent.
 */
using System;
using System.Xml;

namespace Ews.Serialization
{
	/// <summary>
	/// Turns a RuleActions object into one element holding one child per action that is set; the
	/// order of the if-blocks below is the order of the children in the output.
	/// </summary>
	internal class RuleActionsSerializer : XmlElementSerializer<RuleActions>
	{
		/// <summary>
		/// These fields only keep the serializer most recently fetched inside Write and are
		/// overwritten on every use, so no state carries from one Write call to the next.
		/// </summary>
		private TargetFolderIdSerializer folderIdSerializer;
		private EmailAddressSerializer emailAddressSerializer;
		private ItemIdSerializer itemIdSerializer;

		/// <summary>
		/// Returns the cached serializer for this element name and namespace, or builds and caches
		/// one on a miss; the same pattern is repeated in every class in this file.
		/// </summary>
		public static RuleActionsSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The lookup key joins namespace and element name with a slash; C# concatenates a null
			// name as empty text, so a null name and an empty name both give a key ending in the
			// slash.
			RuleActionsSerializer serializer = SerializerCache.Get<RuleActionsSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RuleActionsSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public RuleActionsSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// Writes the object's actions in sequence; objectToWrite must not be null, because its
		/// members are read with no check.
		/// </summary>
		public override void Write(XmlWriter writer, RuleActions objectToWrite)
		{
			// A null ElementName means the caller already has an element open, and the children
			// are written straight into it with no wrapper.
			string name = ElementName;
			if (name != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			// A null list writes nothing, but an empty list still writes an empty AssignCategories
			// element, because the wrapper is opened before the loop runs.
			if (objectToWrite.AssignCategories != null)
			{
				// Each category goes out as a String child in the types namespace; the wrapper
				// uses the fixed prefix "t" and not the prefix looked up for this serializer's own
				// namespace.
				writer.WriteStartElement("t", "AssignCategories", "http://schemas.microsoft.com/exchange/services/2006/types");foreach (string category in objectToWrite.AssignCategories){XmlValueWriter.WriteString(writer, category, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);}writer.WriteEndElement();
			}
			// The folder serializer is asked for by element name, so CopyToFolder and MoveToFolder
			// each get their own cached instance, and the element name chosen here becomes the
			// child's tag.
			if (objectToWrite.CopyToFolder != null)
			{
				folderIdSerializer = TargetFolderIdSerializer.GetInstance("CopyToFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
				folderIdSerializer.Write(writer, objectToWrite.CopyToFolder);
			}
			// Delete is a value type that cannot be null, so the Specified flag alone decides
			// whether it is written; with the flag false, even a true Delete is left out.
			if (objectToWrite.DeleteSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, objectToWrite.Delete, "Delete", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			}
			if (objectToWrite.ForwardAsAttachmentToRecipients != null)
			{
				// Each recipient becomes an Address element wrapped in
				// ForwardAsAttachmentToRecipients; GetInstance runs on every pass, but after the
				// first pass it returns the cached instance.
				writer.WriteStartElement("t", "ForwardAsAttachmentToRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");foreach (EmailAddress address in objectToWrite.ForwardAsAttachmentToRecipients){emailAddressSerializer = EmailAddressSerializer.GetInstance("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
				emailAddressSerializer.Write(writer, address);}writer.WriteEndElement();
			}
			if (objectToWrite.ForwardToRecipients != null)
			{
				writer.WriteStartElement("t", "ForwardToRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");foreach (EmailAddress address in objectToWrite.ForwardToRecipients){emailAddressSerializer = EmailAddressSerializer.GetInstance("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
				emailAddressSerializer.Write(writer, address);}writer.WriteEndElement();
			}
			if (objectToWrite.MarkImportanceSpecified)
			{
				XmlValueWriter.WriteEnum(writer, objectToWrite.MarkImportance, "MarkImportance", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			}
			if (objectToWrite.MarkAsReadSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, objectToWrite.MarkAsRead, "MarkAsRead", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			}
			// Uses the same TargetFolderIdSerializer type as CopyToFolder, but the element name
			// "MoveToFolder" selects a different cached instance.
			if (objectToWrite.MoveToFolder != null)
			{
				folderIdSerializer = TargetFolderIdSerializer.GetInstance("MoveToFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
				folderIdSerializer.Write(writer, objectToWrite.MoveToFolder);
			}
			if (objectToWrite.PermanentDeleteSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, objectToWrite.PermanentDelete, "PermanentDelete", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			}
			if (objectToWrite.RedirectToRecipients != null)
			{
				writer.WriteStartElement("t", "RedirectToRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");foreach (EmailAddress address in objectToWrite.RedirectToRecipients){emailAddressSerializer = EmailAddressSerializer.GetInstance("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
				emailAddressSerializer.Write(writer, address);}writer.WriteEndElement();
			}
			if (objectToWrite.SendSMSAlertToRecipients != null)
			{
				writer.WriteStartElement("t", "SendSMSAlertToRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");foreach (EmailAddress address in objectToWrite.SendSMSAlertToRecipients){emailAddressSerializer = EmailAddressSerializer.GetInstance("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
				emailAddressSerializer.Write(writer, address);}writer.WriteEndElement();
			}
			// ServerReplyWithMessage holds an item id, written with the item-id serializer under
			// that element name.
			if (objectToWrite.ServerReplyWithMessage != null)
			{
				itemIdSerializer = ItemIdSerializer.GetInstance("ServerReplyWithMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdSerializer.Write(writer, objectToWrite.ServerReplyWithMessage);
			}
			if (objectToWrite.StopProcessingRulesSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, objectToWrite.StopProcessingRules, "StopProcessingRules", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			}
			// Closes the wrapper only when one was opened above, so the start and end calls stay
			// balanced for both null and non-null ElementName.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a TargetFolderId whose Item holds exactly one of three id kinds, chosen by the
	/// runtime type of Item.
	/// </summary>
	internal class TargetFolderIdSerializer : XmlElementSerializer<TargetFolderId>
	{
		private FolderIdSerializer folderIdSerializer;
		private AddressListIdSerializer addressListIdSerializer;
		private DistinguishedFolderIdSerializer distinguishedFolderIdSerializer;

		public static TargetFolderIdSerializer GetInstance(string elementName, string xmlNamespace)
		{
			TargetFolderIdSerializer serializer = SerializerCache.Get<TargetFolderIdSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TargetFolderIdSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public TargetFolderIdSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}
		/// <summary>
		/// Writes the wrapper (if named) and then one child element for Item; a null Item leaves
		/// the wrapper empty.
		/// </summary>
		public override void Write(XmlWriter writer, TargetFolderId objectToWrite)
		{
			string name = ElementName;
			if (name != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			if (objectToWrite.Item != null)
			{
				// Checks use exact type equality and not is-checks, so an Item whose type is
				// derived from one of the three classes matches no branch and no child is written;
				// because the three types differ, at most one branch can run.
				if (objectToWrite.Item.GetType() == typeof(FolderId))
				{
					folderIdSerializer = FolderIdSerializer.GetInstance("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
					folderIdSerializer.Write(writer, (FolderId)objectToWrite.Item);
				}
				// Example: an Item of type AddressListId skips the FolderId branch and is written
				// as an AddressListId child here.
				if (objectToWrite.Item.GetType() == typeof(AddressListId))
				{
					addressListIdSerializer = AddressListIdSerializer.GetInstance("AddressListId", "http://schemas.microsoft.com/exchange/services/2006/types");
					addressListIdSerializer.Write(writer, (AddressListId)objectToWrite.Item);
				}
				if (objectToWrite.Item.GetType() == typeof(DistinguishedFolderId))
				{
					distinguishedFolderIdSerializer = DistinguishedFolderIdSerializer.GetInstance("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
					distinguishedFolderIdSerializer.Write(writer, (DistinguishedFolderId)objectToWrite.Item);
				}
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a NamedTargetFolderId as the TargetFolderId content followed by a Name element.
	/// </summary>
	internal class NamedTargetFolderIdSerializer : XmlElementSerializer<NamedTargetFolderId>
	{
		private TargetFolderIdSerializer targetFolderIdSerializer;

		public static NamedTargetFolderIdSerializer GetInstance(string elementName, string xmlNamespace)
		{
			NamedTargetFolderIdSerializer serializer = SerializerCache.Get<NamedTargetFolderIdSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new NamedTargetFolderIdSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public NamedTargetFolderIdSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Fetches the base-type serializer with a null element name, so it adds no wrapper and
			// writes the folder child directly inside this serializer's element; it is fetched
			// once here and not per Write.
			targetFolderIdSerializer = TargetFolderIdSerializer.GetInstance(null, xmlNamespace);
		}

		/// <summary>
		/// The order is fixed: the inherited folder id comes before Name.
		/// </summary>
		public override void Write(XmlWriter writer, NamedTargetFolderId objectToWrite)
		{
			string name = ElementName;
			if (name != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			// objectToWrite is passed where a TargetFolderId is expected, so only the members that
			// serializer reads are written here.
			targetFolderIdSerializer.Write(writer, objectToWrite);
			// Name is written with the Required option, unlike the Optional values in this file;
			// how XmlValueWriter treats a null Name under that option is decided there.
			XmlValueWriter.WriteString(writer, objectToWrite.Name, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Required);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a tracking-report response: first the shared response-message content, then the
	/// report, diagnostics, errors and properties when each is present.
	/// </summary>
	internal class GetMessageTrackingReportResponseMessageSerializer : XmlElementSerializer<GetMessageTrackingReportResponseMessage>
	{
		private ResponseMessageSerializer responseMessageSerializer;
		private MessageTrackingReportSerializer reportSerializer;
		private ArrayOfTrackingPropertiesSerializer errorSerializer;
		private TrackingPropertySerializer propertySerializer;

		public static GetMessageTrackingReportResponseMessageSerializer GetInstance(string elementName, string xmlNamespace)
		{
			GetMessageTrackingReportResponseMessageSerializer serializer = SerializerCache.Get<GetMessageTrackingReportResponseMessageSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new GetMessageTrackingReportResponseMessageSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public GetMessageTrackingReportResponseMessageSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Like the named folder serializer, this uses an unnamed base serializer so that the
			// response-message children appear inline in this element and not in a nested wrapper.
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, xmlNamespace);
		}
		public override void Write(XmlWriter writer, GetMessageTrackingReportResponseMessage objectToWrite)
		{
			string name = ElementName;
			if (name != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			// The base-class content is written first, so it comes before MessageTrackingReport
			// and the lists in the output.
			responseMessageSerializer.Write(writer, objectToWrite);
			if (objectToWrite.MessageTrackingReport != null)
			{
				// The report element is in the messages namespace, while its own children use the
				// types namespace.
				reportSerializer = MessageTrackingReportSerializer.GetInstance("MessageTrackingReport", "http://schemas.microsoft.com/exchange/services/2006/messages");
				reportSerializer.Write(writer, objectToWrite.MessageTrackingReport);
			}
			if (objectToWrite.Diagnostics != null)
			{
				// The Diagnostics wrapper uses the messages namespace with prefix "m", but each
				// String entry inside it uses the types namespace.
				writer.WriteStartElement("m", "Diagnostics", "http://schemas.microsoft.com/exchange/services/2006/messages");foreach (string diagnostic in objectToWrite.Diagnostics){XmlValueWriter.WriteString(writer, diagnostic, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);}writer.WriteEndElement();
			}
			if (objectToWrite.Errors != null)
			{
				// Each error group is written by a serializer fetched with an empty element name;
				// because it is empty and not null, that serializer still calls WriteStartElement
				// for it.
				writer.WriteStartElement("m", "Errors", "http://schemas.microsoft.com/exchange/services/2006/messages");foreach (ArrayOfTrackingProperties error in objectToWrite.Errors){errorSerializer = ArrayOfTrackingPropertiesSerializer.GetInstance("", "http://schemas.microsoft.com/exchange/services/2006/types");
				errorSerializer.Write(writer, error);}writer.WriteEndElement();
			}
			if (objectToWrite.Properties != null)
			{
				// Each property is written as a TrackingPropertyType element holding Name and
				// Value children.
				writer.WriteStartElement("m", "Properties", "http://schemas.microsoft.com/exchange/services/2006/messages");foreach (TrackingProperty property in objectToWrite.Properties){propertySerializer = TrackingPropertySerializer.GetInstance("TrackingPropertyType", "http://schemas.microsoft.com/exchange/services/2006/types");
				propertySerializer.Write(writer, property);}writer.WriteEndElement();
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a MessageTrackingReport: sender addresses, subject, submit time, then the recipient
	/// list, the event list and the property list.
	/// </summary>
	internal class MessageTrackingReportSerializer : XmlElementSerializer<MessageTrackingReport>
	{
		private EmailAddressSerializer emailAddressSerializer;
		private RecipientTrackingEventSerializer eventSerializer;
		private TrackingPropertySerializer propertySerializer;

		public static MessageTrackingReportSerializer GetInstance(string elementName, string xmlNamespace)
		{
			MessageTrackingReportSerializer serializer = SerializerCache.Get<MessageTrackingReportSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new MessageTrackingReportSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public MessageTrackingReportSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}
		public override void Write(XmlWriter writer, MessageTrackingReport objectToWrite)
		{
			string name = ElementName;
			if (name != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			// Sender and PurportedSender use the same serializer type, but the element name picks
			// a different cached instance and so a different tag.
			if (objectToWrite.Sender != null)
			{
				emailAddressSerializer = EmailAddressSerializer.GetInstance("Sender", "http://schemas.microsoft.com/exchange/services/2006/types");
				emailAddressSerializer.Write(writer, objectToWrite.Sender);
			}
			if (objectToWrite.PurportedSender != null)
			{
				emailAddressSerializer = EmailAddressSerializer.GetInstance("PurportedSender", "http://schemas.microsoft.com/exchange/services/2006/types");
				emailAddressSerializer.Write(writer, objectToWrite.PurportedSender);
			}
			// Subject is passed without a null check; whether a null subject produces an element
			// is left to XmlValueWriter's handling of the Optional option.
			XmlValueWriter.WriteString(writer, objectToWrite.Subject, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			// SubmitTime is a value type, so it is written only when SubmitTimeSpecified is set,
			// unlike Subject above.
			if (objectToWrite.SubmitTimeSpecified)
			{
				XmlValueWriter.WriteDateTime(writer, objectToWrite.SubmitTime, "SubmitTime", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			}
			if (objectToWrite.OriginalRecipients != null)
			{
				// A non-null recipient list always yields an OriginalRecipients wrapper, with one
				// Address child per entry, possibly none.
				writer.WriteStartElement("t", "OriginalRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");foreach (EmailAddress address in objectToWrite.OriginalRecipients){emailAddressSerializer = EmailAddressSerializer.GetInstance("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
				emailAddressSerializer.Write(writer, address);}writer.WriteEndElement();
			}
			if (objectToWrite.RecipientTrackingEvents != null)
			{
				// Each event goes to RecipientTrackingEventSerializer, which writes the
				// per-recipient details described below.
				writer.WriteStartElement("t", "RecipientTrackingEvents", "http://schemas.microsoft.com/exchange/services/2006/types");foreach (RecipientTrackingEvent trackingEvent in objectToWrite.RecipientTrackingEvents){eventSerializer = RecipientTrackingEventSerializer.GetInstance("RecipientTrackingEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
				eventSerializer.Write(writer, trackingEvent);}writer.WriteEndElement();
			}
			if (objectToWrite.Properties != null)
			{
				writer.WriteStartElement("t", "Properties", "http://schemas.microsoft.com/exchange/services/2006/types");foreach (TrackingProperty property in objectToWrite.Properties){propertySerializer = TrackingPropertySerializer.GetInstance("TrackingPropertyType", "http://schemas.microsoft.com/exchange/services/2006/types");
				propertySerializer.Write(writer, property);}writer.WriteEndElement();
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes one RecipientTrackingEvent: date, recipient, status text, event data, server and path
	/// fields, two optional flags and properties.
	/// </summary>
	internal class RecipientTrackingEventSerializer : XmlElementSerializer<RecipientTrackingEvent>
	{
		private EmailAddressSerializer emailAddressSerializer;
		private TrackingPropertySerializer propertySerializer;

		public static RecipientTrackingEventSerializer GetInstance(string elementName, string xmlNamespace)
		{
			RecipientTrackingEventSerializer serializer = SerializerCache.Get<RecipientTrackingEventSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RecipientTrackingEventSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public RecipientTrackingEventSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}
		/// <summary>
		/// Child order is fixed by the order of the calls below.
		/// </summary>
		public override void Write(XmlWriter writer, RecipientTrackingEvent objectToWrite)
		{
			string name = ElementName;
			if (name != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			// Date is written unconditionally, with no Specified flag as SubmitTime has in the
			// report.
			XmlValueWriter.WriteDateTime(writer, objectToWrite.Date, "Date", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			if (objectToWrite.Recipient != null)
			{
				emailAddressSerializer = EmailAddressSerializer.GetInstance("Recipient", "http://schemas.microsoft.com/exchange/services/2006/types");
				emailAddressSerializer.Write(writer, objectToWrite.Recipient);
			}
			XmlValueWriter.WriteString(writer, objectToWrite.DeliveryStatus, "DeliveryStatus", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			XmlValueWriter.WriteString(writer, objectToWrite.EventDescription, "EventDescription", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			// EventData entries are written as String children under an EventData wrapper; an
			// empty list gives an empty wrapper.
			if (objectToWrite.EventData != null)
			{
				writer.WriteStartElement("t", "EventData", "http://schemas.microsoft.com/exchange/services/2006/types");foreach (string data in objectToWrite.EventData){XmlValueWriter.WriteString(writer, data, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);}writer.WriteEndElement();
			}
			XmlValueWriter.WriteString(writer, objectToWrite.Server, "Server", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			XmlValueWriter.WriteString(writer, objectToWrite.InternalId, "InternalId", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			// BccRecipient and HiddenRecipient are each written only when their own Specified flag
			// is set, so one can appear without the other.
			if (objectToWrite.BccRecipientSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, objectToWrite.BccRecipient, "BccRecipient", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			}
			if (objectToWrite.HiddenRecipientSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, objectToWrite.HiddenRecipient, "HiddenRecipient", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			}
			XmlValueWriter.WriteString(writer, objectToWrite.UniquePathId, "UniquePathId", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			XmlValueWriter.WriteString(writer, objectToWrite.RootAddress, "RootAddress", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			if (objectToWrite.Properties != null)
			{
				writer.WriteStartElement("t", "Properties", "http://schemas.microsoft.com/exchange/services/2006/types");foreach (TrackingProperty property in objectToWrite.Properties){propertySerializer = TrackingPropertySerializer.GetInstance("TrackingPropertyType", "http://schemas.microsoft.com/exchange/services/2006/types");
				propertySerializer.Write(writer, property);}writer.WriteEndElement();
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a TrackingProperty as a Name element followed by a Value element.
	/// </summary>
	internal class TrackingPropertySerializer : XmlElementSerializer<TrackingProperty>
	{
		public static TrackingPropertySerializer GetInstance(string elementName, string xmlNamespace)
		{
			TrackingPropertySerializer serializer = SerializerCache.Get<TrackingPropertySerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TrackingPropertySerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public TrackingPropertySerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// Both values go through XmlValueWriter with the Optional option, so the handling of nulls
		/// is left to that writer.
		/// </summary>
		public override void Write(XmlWriter writer, TrackingProperty objectToWrite)
		{
			string name = ElementName;
			if (name != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			XmlValueWriter.WriteString(writer, objectToWrite.Name, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			XmlValueWriter.WriteString(writer, objectToWrite.Value, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.Optional);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes an ArrayOfTrackingProperties as a run of TrackingPropertyType elements, one per entry
	/// in its list.
	/// </summary>
	internal class ArrayOfTrackingPropertiesSerializer : XmlElementSerializer<ArrayOfTrackingProperties>
	{
		private TrackingPropertySerializer propertySerializer;
		public static ArrayOfTrackingPropertiesSerializer GetInstance(string elementName, string xmlNamespace)
		{
			ArrayOfTrackingPropertiesSerializer serializer = SerializerCache.Get<ArrayOfTrackingPropertiesSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ArrayOfTrackingPropertiesSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public ArrayOfTrackingPropertiesSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}
		/// <summary>
		/// With a null list only the wrapper is written (if named); with an empty list the wrapper
		/// is empty too.
		/// </summary>
		public override void Write(XmlWriter writer, ArrayOfTrackingProperties objectToWrite)
		{
			string name = ElementName;
			if (name != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			if (objectToWrite.TrackingPropertyType != null)
			{
				foreach (TrackingProperty property in objectToWrite.TrackingPropertyType)
				{
					// Only entries whose runtime type is exactly TrackingProperty are written;
					// entries of a derived type are skipped without any error.
					if (property.GetType() == typeof(TrackingProperty))
					{
						// Fetched on each pass, but after the first pass the cache returns the
						// same instance, so every entry shares one serializer.
						propertySerializer = TrackingPropertySerializer.GetInstance("TrackingPropertyType", "http://schemas.microsoft.com/exchange/services/2006/types");
						propertySerializer.Write(writer, property);
					}
				}
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
