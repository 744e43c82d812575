/*
 * Reads XML elements into rule actions, target folder identifiers and message tracking report
 * objects, with one serializer class per target type. Each class gets its instances through a
 * static Get that returns the serializer registered for a tag, or builds and registers one, so
 * nested serializers are looked up by tag rather than created for each read. Every ReadContent
 * calls BeginRead, then walks sibling nodes with ReadSibling and dispatches on LocalName. Single
 * values come from the text node after the start tag, nested objects go to another serializer
 * through ReadSubtree, and repeated children are gathered into lists and stored as arrays. Names
 * with no case are ignored, except in the named-folder and the two response serializers, which
 * pass them to a base serializer fetched with a null tag.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Fills a RuleActions from its action elements. Only actions that appear in the XML set their
	/// properties, so an action that is absent leaves its property as it was on the object passed
	/// in.
	/// </summary>
	internal class RuleActionsSerializer : ElementSerializer<RuleActions>
	{
		/// <summary>
		/// Looks the tag up in SerializerRegistry and builds and adds a new serializer only when
		/// Find returns null, so repeated calls reuse the registered instance. Every serializer
		/// class below uses this same lookup-or-register pattern.
		/// </summary>
		public static RuleActionsSerializer Get(string tag)
		{
			RuleActionsSerializer serializer = SerializerRegistry.Find<RuleActionsSerializer>(tag);
			if (serializer == null)
			{
				serializer = new RuleActionsSerializer(tag);
				SerializerRegistry.Add(serializer);
			}

			return serializer;
		}
		/// <summary>
		/// These are reassigned from their Get methods right before each use, so they hold
		/// whichever serializer was fetched last and carry no state from one case to the next.
		/// </summary>
		TargetFolderIdSerializer targetFolderSerializer;
		EmailAddressSerializer addressSerializer;
		ItemIdSerializer itemIdSerializer;
		public RuleActionsSerializer(string tag) : base(tag)
		{
		}
		/// <summary>
		/// When BeginRead returns true, Skip runs on r before the loop. Each pass handles the node
		/// at r, then checks SkipCurrent, and ReadSibling both moves r on and decides whether the
		/// loop continues.
		/// </summary>
		public override void ReadContent(XmlReader r, RuleActions o)
		{
			if (BeginRead(r)) Skip(r);
			do
			{
				// Only element and attribute nodes are dispatched. Text, whitespace and other node
				// kinds go straight to the SkipCurrent check.
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				switch (r.LocalName)
				{
					case "AssignCategories":
					{
						// The subtree reader limits this loop to the AssignCategories element, so
						// it cannot run into following siblings. Each String child adds the text
						// node that follows its start tag, and other children are passed to Skip.
						var categoriesReader = r.ReadSubtree();
						var categories = new List<string>();

						while (ReadChild(categoriesReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (categoriesReader.LocalName)
								{
									case "String":
									{
										categoriesReader.Read();
										string category = categoriesReader.Value;
										categories.Add(category);
										break;
									}
									default:
										break;
								}
							}
							Skip(categoriesReader);
						}

						// An element with no String children still stores an empty array rather
						// than null. A present but empty AssignCategories therefore differs from
						// an absent one, which leaves the property untouched.
						o.AssignCategories = categories.ToArray();
						break;
					}

					case "CopyToFolder":
					// The folder serializer is fetched under this element's own tag, so
					// CopyToFolder and MoveToFolder each use their own registered instance.
					targetFolderSerializer = TargetFolderIdSerializer.Get("CopyToFolder");
					o.CopyToFolder = targetFolderSerializer.Read(r.ReadSubtree());
						EndElement(r, "CopyToFolder");
						break;

					case "Delete":
					// An empty <Delete/> has no text node, so Delete and DeleteSpecified stay
					// unchanged. Otherwise Read moves to the text child and Convert.ToBoolean
					// parses it, accepting "true" or "False" in any case; text such as "1" throws
					// FormatException before DeleteSpecified is set.
					if (r.IsEmptyElement) break;
					r.Read();
					var deleteValue = r.Value;
					o.Delete = Convert.ToBoolean(deleteValue);
					o.DeleteSpecified = true;
						break;

					case "ForwardAsAttachmentToRecipients":
					// Recipients are gathered from Address children, each read through its own
					// subtree by the EmailAddressSerializer registered under "Address".
					// ForwardToRecipients, RedirectToRecipients and SendSMSAlertToRecipients
					// repeat this same shape for their own properties.
					var attachmentRecipientsReader = r.ReadSubtree();
						var attachmentRecipients = new List<EmailAddress>();

						while (ReadChild(attachmentRecipientsReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (attachmentRecipientsReader.LocalName)
								{
									case "Address":
									{
										addressSerializer = EmailAddressSerializer.Get("Address");
										attachmentRecipients.Add(addressSerializer.Read(attachmentRecipientsReader.ReadSubtree()));
										EndElement(r, "Address");
										break;
									}
									default:
										break;
								}
							}
							Skip(attachmentRecipientsReader);
						}

						// A container with no Address children yields an empty array, not null.
						o.ForwardAsAttachmentToRecipients = attachmentRecipients.ToArray();
						break;

					case "ForwardToRecipients":
						var forwardRecipientsReader = r.ReadSubtree();
						var forwardRecipients = new List<EmailAddress>();

						while (ReadChild(forwardRecipientsReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (forwardRecipientsReader.LocalName)
								{
									case "Address":
									{
										addressSerializer = EmailAddressSerializer.Get("Address");
										forwardRecipients.Add(addressSerializer.Read(forwardRecipientsReader.ReadSubtree()));
										EndElement(r, "Address");
										break;
									}
									default:
										break;
								}
							}
							Skip(forwardRecipientsReader);
						}

						o.ForwardToRecipients = forwardRecipients.ToArray();
						break;

					case "MarkImportance":
					// ImportanceConverter.FromString turns the text into the importance value, and
					// MarkImportanceSpecified is set only after that call returns.
					if (r.IsEmptyElement) break;
					r.Read();
					var importanceValue = r.Value;
					o.MarkImportance = ImportanceConverter.FromString(importanceValue);
					o.MarkImportanceSpecified = true;
						break;

					case "MarkAsRead":
					// Same shape as Delete: the Specified flag becomes true only when the element
					// has text and that text parses as a boolean.
					if (r.IsEmptyElement) break;
					r.Read();
					var markAsReadValue = r.Value;
					o.MarkAsRead = Convert.ToBoolean(markAsReadValue);
					o.MarkAsReadSpecified = true;
						break;

					case "MoveToFolder":
					targetFolderSerializer = TargetFolderIdSerializer.Get("MoveToFolder");
					o.MoveToFolder = targetFolderSerializer.Read(r.ReadSubtree());
						EndElement(r, "MoveToFolder");
						break;

					case "PermanentDelete":
					// PermanentDelete follows the same empty check and parse as Delete, with its
					// own Specified flag.
					if (r.IsEmptyElement) break;
					r.Read();
					var permanentDeleteValue = r.Value;
					o.PermanentDelete = Convert.ToBoolean(permanentDeleteValue);
					o.PermanentDeleteSpecified = true;
						break;

					case "RedirectToRecipients":
					var redirectRecipientsReader = r.ReadSubtree();
						var redirectRecipients = new List<EmailAddress>();

						while (ReadChild(redirectRecipientsReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (redirectRecipientsReader.LocalName)
								{
									case "Address":
									{
										// Each redirect address is added in document order, so the
										// array keeps the order of the Address children.
										addressSerializer = EmailAddressSerializer.Get("Address");
										redirectRecipients.Add(addressSerializer.Read(redirectRecipientsReader.ReadSubtree()));
										EndElement(r, "Address");
										break;
									}
									default:
										break;
								}
							}
							Skip(redirectRecipientsReader);
						}

						o.RedirectToRecipients = redirectRecipients.ToArray();
						break;

					case "SendSMSAlertToRecipients":
					var smsRecipientsReader = r.ReadSubtree();
						var smsRecipients = new List<EmailAddress>();

						while (ReadChild(smsRecipientsReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (smsRecipientsReader.LocalName)
								{
									case "Address":
									{
										addressSerializer = EmailAddressSerializer.Get("Address");
										smsRecipients.Add(addressSerializer.Read(smsRecipientsReader.ReadSubtree()));
										EndElement(r, "Address");
										break;
									}
									default:
										break;
								}
							}
							Skip(smsRecipientsReader);
						}

						o.SendSMSAlertToRecipients = smsRecipients.ToArray();
						break;

					case "ServerReplyWithMessage":
					// The reply message is read as an item id by the serializer registered under
					// this element's tag.
					itemIdSerializer = ItemIdSerializer.Get("ServerReplyWithMessage");
					o.ServerReplyWithMessage = itemIdSerializer.Read(r.ReadSubtree());
						EndElement(r, "ServerReplyWithMessage");
						break;

					case "StopProcessingRules":
					// Same as the other boolean cases with the test inverted: the value is read
					// and the flag set only when the element is not empty.
					if (!r.IsEmptyElement) { r.Read(); var stopProcessingValue = r.Value;
					o.StopProcessingRules = Convert.ToBoolean(stopProcessingValue); o.StopProcessingRulesSpecified = true; }
						break;

					default:
						break;

				}

				// This check runs after every pass, including passes with unmatched names, and
				// decides whether Skip runs before ReadSibling moves on.
				if (SkipCurrent) Skip(r);

			} while (ReadSibling(r));

		}
	}

	/// <summary>
	/// Reads one folder target that may be given in one of three forms. All three cases write to
	/// the same Item property, so if several appear the last one read wins; for example, FolderId
	/// followed by DistinguishedFolderId leaves Item holding the distinguished id.
	/// </summary>
	internal class TargetFolderIdSerializer : ElementSerializer<TargetFolderId>
	{
		public static TargetFolderIdSerializer Get(string tag)
		{
			TargetFolderIdSerializer serializer = SerializerRegistry.Find<TargetFolderIdSerializer>(tag);
			if (serializer == null)
			{
				serializer = new TargetFolderIdSerializer(tag);
				SerializerRegistry.Add(serializer);
			}

			return serializer;
		}
		/// <summary>
		/// Refetched in their cases before use, like the fields of RuleActionsSerializer.
		/// </summary>
		FolderIdSerializer folderIdSerializer;
		AddressListIdSerializer addressListIdSerializer;
		DistinguishedFolderIdSerializer distinguishedFolderIdSerializer;
		public TargetFolderIdSerializer(string tag) : base(tag)
		{
		}
		public override void ReadContent(XmlReader r, TargetFolderId o)
		{
			// Same BeginRead, dispatch and ReadSibling cycle as RuleActionsSerializer, with only
			// the three identifier forms recognized.
			if (BeginRead(r)) Skip(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				switch (r.LocalName)
				{
					case "FolderId":
					folderIdSerializer = FolderIdSerializer.Get("FolderId");
					o.Item = folderIdSerializer.Read(r.ReadSubtree());
						EndElement(r, "FolderId");
						break;

					case "AddressListId":
					addressListIdSerializer = AddressListIdSerializer.Get("AddressListId");
					o.Item = addressListIdSerializer.Read(r.ReadSubtree());
						EndElement(r, "AddressListId");
						break;

					case "DistinguishedFolderId":
					distinguishedFolderIdSerializer = DistinguishedFolderIdSerializer.Get("DistinguishedFolderId");
					o.Item = distinguishedFolderIdSerializer.Read(r.ReadSubtree());
						EndElement(r, "DistinguishedFolderId");
						break;

					default:
						break;

				}

				if (SkipCurrent) Skip(r);

			} while (ReadSibling(r));

		}
	}

	/// <summary>
	/// Adds a Name to a target folder and hands every other element name to the target folder
	/// serializer.
	/// </summary>
	internal class NamedTargetFolderIdSerializer : ElementSerializer<NamedTargetFolderId>
	{
		public static NamedTargetFolderIdSerializer Get(string tag)
		{
			NamedTargetFolderIdSerializer serializer = SerializerRegistry.Find<NamedTargetFolderIdSerializer>(tag);
			if (serializer == null)
			{
				serializer = new NamedTargetFolderIdSerializer(tag);
				SerializerRegistry.Add(serializer);
			}

			return serializer;
		}
		/// <summary>
		/// Fetched once in the constructor with a null tag, so it exists before any ReadContent
		/// call and is shared for the life of this instance.
		/// </summary>
		TargetFolderIdSerializer baseSerializer;
		public NamedTargetFolderIdSerializer(string tag) : base(tag)
		{

			baseSerializer = TargetFolderIdSerializer.Get(null);
		}
		public override void ReadContent(XmlReader r, NamedTargetFolderId o)
		{
			if (BeginRead(r)) Skip(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				switch (r.LocalName)
				{
					case "Name":
					// Name is taken with ReadContentAsString from the reader's current position.
					o.Name = r.ReadContentAsString();
						break;

					default:
					// Any other name is passed, with the same reader and object, to the target
					// folder serializer. That serializer runs its own BeginRead and its own
					// ReadSibling loop on r before control returns here. Passing o as a
					// TargetFolderId requires NamedTargetFolderId to be assignable to that type.
					baseSerializer.ReadContent(r, o);
						break;

				}

				if (SkipCurrent) Skip(r);

			} while (ReadSibling(r));

		}
	}

	/// <summary>
	/// Fills a tracking report response. The report, diagnostics, error groups and properties are
	/// handled here, and all other names go to the ResponseMessageSerializer registered under the
	/// null tag.
	/// </summary>
	internal class GetMessageTrackingReportResponseSerializer : ElementSerializer<GetMessageTrackingReportResponseMessage>
	{
		public static GetMessageTrackingReportResponseSerializer Get(string tag)
		{
			GetMessageTrackingReportResponseSerializer serializer = SerializerRegistry.Find<GetMessageTrackingReportResponseSerializer>(tag);
			if (serializer == null)
			{
				serializer = new GetMessageTrackingReportResponseSerializer(tag);
				SerializerRegistry.Add(serializer);
			}

			return serializer;
		}
		ResponseMessageSerializer baseSerializer;
		MessageTrackingReportSerializer reportSerializer;
		ArrayOfTrackingPropertiesSerializer errorsSerializer;
		TrackingPropertySerializer propertySerializer;
		public GetMessageTrackingReportResponseSerializer(string tag) : base(tag)
		{

			// Built in the constructor, like NamedTargetFolderIdSerializer's base serializer, so
			// the default case can call it from the first read.
			baseSerializer = ResponseMessageSerializer.Get(null);
		}
		public override void ReadContent(XmlReader r, GetMessageTrackingReportResponseMessage o)
		{
			if (BeginRead(r)) Skip(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				switch (r.LocalName)
				{
					case "MessageTrackingReport":
					reportSerializer = MessageTrackingReportSerializer.Get("MessageTrackingReport");
					o.MessageTrackingReport = reportSerializer.Read(r.ReadSubtree());
						EndElement(r, "MessageTrackingReport");
						break;

					case "Diagnostics":
						// Each String child adds one diagnostic text value. Other children are
						// skipped, and the property receives an empty array when no String child
						// is found.
						var diagnosticsReader = r.ReadSubtree();
						var diagnostics = new List<string>();

						while (ReadChild(diagnosticsReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (diagnosticsReader.LocalName)
								{
									case "String":
									{
										diagnosticsReader.Read();
										string diagnostic = diagnosticsReader.Value;
										diagnostics.Add(diagnostic);
										break;
									}
									default:
										break;
								}
							}
							Skip(diagnosticsReader);
						}

						o.Diagnostics = diagnostics.ToArray();
						break;

					case "Errors":
						var errorsReader = r.ReadSubtree();
						// Errors is a list of groups: each ArrayOfTrackingPropertiesType child
						// becomes one ArrayOfTrackingProperties. Two such children with three
						// properties each give o.Errors a length of 2, not 6.
						var errors = new List<ArrayOfTrackingProperties>();

						while (ReadChild(errorsReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (errorsReader.LocalName)
								{
									case "ArrayOfTrackingPropertiesType":
									{
										errorsSerializer = ArrayOfTrackingPropertiesSerializer.Get("ArrayOfTrackingPropertiesType");
										errors.Add(errorsSerializer.Read(errorsReader.ReadSubtree()));
										EndElement(r, "ArrayOfTrackingPropertiesType");
										break;
									}
									default:
										break;
								}
							}
							Skip(errorsReader);
						}

						o.Errors = errors.ToArray();
						break;

					case "Properties":
						// Each TrackingPropertyType child becomes one TrackingProperty, read in
						// its own subtree by the serializer registered under that tag.
						var propertiesReader = r.ReadSubtree();
						var properties = new List<TrackingProperty>();

						while (ReadChild(propertiesReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (propertiesReader.LocalName)
								{
									case "TrackingPropertyType":
									{
										propertySerializer = TrackingPropertySerializer.Get("TrackingPropertyType");
										properties.Add(propertySerializer.Read(propertiesReader.ReadSubtree()));
										EndElement(r, "TrackingPropertyType");
										break;
									}
									default:
										break;
								}
							}
							Skip(propertiesReader);
						}

						o.Properties = properties.ToArray();
						break;

					default:
					// Element names not handled above, such as the fields every response message
					// shares, are read into the same object by the base response serializer.
					baseSerializer.ReadContent(r, o);
						break;

				}

				if (SkipCurrent) Skip(r);

			} while (ReadSibling(r));

		}
	}

	/// <summary>
	/// Reads one tracking report. Names with no case are ignored here rather than passed to a base
	/// serializer.
	/// </summary>
	internal class MessageTrackingReportSerializer : ElementSerializer<MessageTrackingReport>
	{
		public static MessageTrackingReportSerializer Get(string tag)
		{
			MessageTrackingReportSerializer serializer = SerializerRegistry.Find<MessageTrackingReportSerializer>(tag);
			if (serializer == null)
			{
				serializer = new MessageTrackingReportSerializer(tag);
				SerializerRegistry.Add(serializer);
			}

			return serializer;
		}
		/// <summary>
		/// This one field is refetched under three tags (Sender, PurportedSender and Address), so
		/// it points to a different registry entry depending on which case ran last.
		/// </summary>
		EmailAddressSerializer addressSerializer;
		RecipientTrackingEventSerializer eventSerializer;
		TrackingPropertySerializer propertySerializer;
		public MessageTrackingReportSerializer(string tag) : base(tag)
		{
		}
		public override void ReadContent(XmlReader r, MessageTrackingReport o)
		{
			if (BeginRead(r)) Skip(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				switch (r.LocalName)
				{
					case "Sender":
					addressSerializer = EmailAddressSerializer.Get("Sender");
					o.Sender = addressSerializer.Read(r.ReadSubtree());
						EndElement(r, "Sender");
						break;

					case "PurportedSender":
					addressSerializer = EmailAddressSerializer.Get("PurportedSender");
					o.PurportedSender = addressSerializer.Read(r.ReadSubtree());
						EndElement(r, "PurportedSender");
						break;

					case "Subject":
					if (r.IsEmptyElement) break;
					r.Read();
					var subjectValue = r.Value;
					// Subject keeps the raw text. An empty element leaves Subject unchanged rather
					// than setting an empty string.
					o.Subject = subjectValue;
						break;

					case "SubmitTime":
					if (r.IsEmptyElement) break;
					r.Read();
					var submitTimeValue = r.Value;
					// Convert.ToDateTime parses the text with the current culture. If it throws,
					// SubmitTimeSpecified keeps its earlier value.
					o.SubmitTime = Convert.ToDateTime(submitTimeValue);
					o.SubmitTimeSpecified = true;
						break;

					case "OriginalRecipients":
						var recipientsReader = r.ReadSubtree();
						var recipients = new List<EmailAddress>();

						while (ReadChild(recipientsReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (recipientsReader.LocalName)
								{
									case "Address":
									{
										addressSerializer = EmailAddressSerializer.Get("Address");
										recipients.Add(addressSerializer.Read(recipientsReader.ReadSubtree()));
										EndElement(r, "Address");
										break;
									}
									default:
										break;
								}
							}
							Skip(recipientsReader);
						}

						o.OriginalRecipients = recipients.ToArray();
						break;

					case "RecipientTrackingEvents":
						// Each RecipientTrackingEvent child becomes one event, in document order.
						var eventsReader = r.ReadSubtree();
						var events = new List<RecipientTrackingEvent>();

						while (ReadChild(eventsReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (eventsReader.LocalName)
								{
									case "RecipientTrackingEvent":
									{
										eventSerializer = RecipientTrackingEventSerializer.Get("RecipientTrackingEvent");
										events.Add(eventSerializer.Read(eventsReader.ReadSubtree()));
										EndElement(r, "RecipientTrackingEvent");
										break;
									}
									default:
										break;
								}
							}
							Skip(eventsReader);
						}

						o.RecipientTrackingEvents = events.ToArray();
						break;

					case "Properties":
						var propertiesReader = r.ReadSubtree();
						var properties = new List<TrackingProperty>();

						while (ReadChild(propertiesReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (propertiesReader.LocalName)
								{
									case "TrackingPropertyType":
									{
										propertySerializer = TrackingPropertySerializer.Get("TrackingPropertyType");
										properties.Add(propertySerializer.Read(propertiesReader.ReadSubtree()));
										EndElement(r, "TrackingPropertyType");
										break;
									}
									default:
										break;
								}
							}
							Skip(propertiesReader);
						}

						o.Properties = properties.ToArray();
						break;

					default:
						break;

				}

				if (SkipCurrent) Skip(r);

			} while (ReadSibling(r));

		}
	}

	/// <summary>
	/// Reads one delivery event for a recipient. Only BccRecipient and HiddenRecipient have
	/// Specified flags; Date is assigned without one.
	/// </summary>
	internal class RecipientTrackingEventSerializer : ElementSerializer<RecipientTrackingEvent>
	{
		public static RecipientTrackingEventSerializer Get(string tag)
		{
			RecipientTrackingEventSerializer serializer = SerializerRegistry.Find<RecipientTrackingEventSerializer>(tag);
			if (serializer == null)
			{
				serializer = new RecipientTrackingEventSerializer(tag);
				SerializerRegistry.Add(serializer);
			}

			return serializer;
		}
		EmailAddressSerializer addressSerializer;
		TrackingPropertySerializer propertySerializer;
		public RecipientTrackingEventSerializer(string tag) : base(tag)
		{
		}
		public override void ReadContent(XmlReader r, RecipientTrackingEvent o)
		{
			if (BeginRead(r)) Skip(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				switch (r.LocalName)
				{
					case "Date":
					if (r.IsEmptyElement) break;
					r.Read();
					var dateValue = r.Value;
					// An empty Date element leaves Date at whatever value the object already held.
					o.Date = Convert.ToDateTime(dateValue);
						break;

					case "Recipient":
					addressSerializer = EmailAddressSerializer.Get("Recipient");
					o.Recipient = addressSerializer.Read(r.ReadSubtree());
						EndElement(r, "Recipient");
						break;

					case "DeliveryStatus":
					if (r.IsEmptyElement) break;
					r.Read();
					var deliveryStatusValue = r.Value;
					// DeliveryStatus, EventDescription, Server, InternalId, UniquePathId and
					// RootAddress are all stored as raw strings, without conversion.
					o.DeliveryStatus = deliveryStatusValue;
						break;

					case "EventDescription":
					if (r.IsEmptyElement) break;
					r.Read();
					var descriptionValue = r.Value;
					o.EventDescription = descriptionValue;
						break;

					case "EventData":
						// EventData strings are collected from String children in the same way as
						// diagnostics.
						var eventDataReader = r.ReadSubtree();
						var eventData = new List<string>();

						while (ReadChild(eventDataReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (eventDataReader.LocalName)
								{
									case "String":
									{
										eventDataReader.Read();
										string item = eventDataReader.Value;
										eventData.Add(item);
										break;
									}
									default:
										break;
								}
							}
							Skip(eventDataReader);
						}

						o.EventData = eventData.ToArray();
						break;

					case "Server":
					if (r.IsEmptyElement) break;
					r.Read();
					var serverValue = r.Value;
					o.Server = serverValue;
						break;

					case "InternalId":
					if (r.IsEmptyElement) break;
					r.Read();
					var internalIdValue = r.Value;
					o.InternalId = internalIdValue;
						break;

					case "BccRecipient":
					if (r.IsEmptyElement) break;
					r.Read();
					var bccValue = r.Value;
					// Parsed with Convert.ToBoolean, so only "true" or "false" text in any case
					// succeeds, and the flag is set only after a successful parse.
					o.BccRecipient = Convert.ToBoolean(bccValue);
					o.BccRecipientSpecified = true;
						break;

					case "HiddenRecipient":
					if (r.IsEmptyElement) break;
					r.Read();
					var hiddenValue = r.Value;
					o.HiddenRecipient = Convert.ToBoolean(hiddenValue);
					o.HiddenRecipientSpecified = true;
						break;

					case "UniquePathId":
					if (r.IsEmptyElement) break;
					r.Read();
					var pathIdValue = r.Value;
					o.UniquePathId = pathIdValue;
						break;

					case "RootAddress":
					if (r.IsEmptyElement) break;
					r.Read();
					var rootAddressValue = r.Value;
					o.RootAddress = rootAddressValue;
						break;

					case "Properties":
						// Properties gives a flat list of TrackingProperty values, unlike Errors
						// in the response serializers, which groups them.
						var propertiesReader = r.ReadSubtree();
						var properties = new List<TrackingProperty>();

						while (ReadChild(propertiesReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (propertiesReader.LocalName)
								{
									case "TrackingPropertyType":
									{
										propertySerializer = TrackingPropertySerializer.Get("TrackingPropertyType");
										properties.Add(propertySerializer.Read(propertiesReader.ReadSubtree()));
										EndElement(r, "TrackingPropertyType");
										break;
									}
									default:
										break;
								}
							}
							Skip(propertiesReader);
						}

						o.Properties = properties.ToArray();
						break;

					default:
						break;

				}

				if (SkipCurrent) Skip(r);

			} while (ReadSibling(r));

		}
	}

	/// <summary>
	/// Reads a name/value pair. Both parts stay strings, and an empty Name or Value element leaves
	/// that property unchanged.
	/// </summary>
	internal class TrackingPropertySerializer : ElementSerializer<TrackingProperty>
	{
		public static TrackingPropertySerializer Get(string tag)
		{
			TrackingPropertySerializer serializer = SerializerRegistry.Find<TrackingPropertySerializer>(tag);
			if (serializer == null)
			{
				serializer = new TrackingPropertySerializer(tag);
				SerializerRegistry.Add(serializer);
			}

			return serializer;
		}
		public TrackingPropertySerializer(string tag) : base(tag)
		{
		}
		public override void ReadContent(XmlReader r, TrackingProperty o)
		{
			if (BeginRead(r)) Skip(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				switch (r.LocalName)
				{
					case "Name":
					if (r.IsEmptyElement) break;
					r.Read();
					var nameValue = r.Value;
					o.Name = nameValue;
						break;

					case "Value":
					// Same handling as Name, with the empty test inverted around the read.
					if (!r.IsEmptyElement) { r.Read(); var valueText = r.Value;
					o.Value = valueText; }
						break;

					default:
						break;

				}

				if (SkipCurrent) Skip(r);

			} while (ReadSibling(r));

		}
	}

	/// <summary>
	/// Collects TrackingPropertyType children from the sibling loop straight into Items, with no
	/// wrapper subtree around them.
	/// </summary>
	internal class ArrayOfTrackingPropertiesSerializer : ElementSerializer<ArrayOfTrackingProperties>
	{
		public static ArrayOfTrackingPropertiesSerializer Get(string tag)
		{
			ArrayOfTrackingPropertiesSerializer serializer = SerializerRegistry.Find<ArrayOfTrackingPropertiesSerializer>(tag);
			if (serializer == null)
			{
				serializer = new ArrayOfTrackingPropertiesSerializer(tag);
				SerializerRegistry.Add(serializer);
			}

			return serializer;
		}
		TrackingPropertySerializer propertySerializer;
		public ArrayOfTrackingPropertiesSerializer(string tag) : base(tag)
		{
		}
		public override void ReadContent(XmlReader r, ArrayOfTrackingProperties o)
		{
			if (BeginRead(r)) Skip(r);
			// Starts from a copy of any existing Items, so reading an element with 3 children into
			// an object that already holds 2 properties leaves 5. A null Items starts the list
			// empty.
			var items = o.Items == null ? new List<TrackingProperty>() : new List<TrackingProperty>(o.Items);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				switch (r.LocalName)
				{
					case "TrackingPropertyType":
					propertySerializer = TrackingPropertySerializer.Get("TrackingPropertyType");
					// Each property is read in its own subtree, so the nested serializer stops at
					// the end of this TrackingPropertyType element.
					items.Add(propertySerializer.Read(r.ReadSubtree()));
					EndElement(r, "TrackingPropertyType");
						break;

					default:
						break;

				}

				if (SkipCurrent) Skip(r);

			} while (ReadSibling(r));
		// Items is assigned only after the loop ends, so if a nested read throws it keeps its
		// earlier value. After a completed read it is never null, only possibly empty.
		o.Items = items.ToArray();

		}
	}

	/// <summary>
	/// Fills a tracking search response. Diagnostics, search results, search scope, error groups
	/// and properties are handled here, and all other names go to the base response serializer.
	/// </summary>
	internal class FindMessageTrackingReportResponseSerializer : ElementSerializer<FindMessageTrackingReportResponseMessage>
	{
		public static FindMessageTrackingReportResponseSerializer Get(string tag)
		{
			FindMessageTrackingReportResponseSerializer serializer = SerializerRegistry.Find<FindMessageTrackingReportResponseSerializer>(tag);
			if (serializer == null)
			{
				serializer = new FindMessageTrackingReportResponseSerializer(tag);
				SerializerRegistry.Add(serializer);
			}

			return serializer;
		}
		ResponseMessageSerializer baseSerializer;
		FindMessageTrackingSearchResultSerializer resultSerializer;
		ArrayOfTrackingPropertiesSerializer errorsSerializer;
		TrackingPropertySerializer propertySerializer;
		public FindMessageTrackingReportResponseSerializer(string tag) : base(tag)
		{

			baseSerializer = ResponseMessageSerializer.Get(null);
		}
		public override void ReadContent(XmlReader r, FindMessageTrackingReportResponseMessage o)
		{
			if (BeginRead(r)) Skip(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				switch (r.LocalName)
				{
					case "Diagnostics":
						var diagnosticsReader = r.ReadSubtree();
						var diagnostics = new List<string>();

						while (ReadChild(diagnosticsReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (diagnosticsReader.LocalName)
								{
									case "String":
									{
										diagnosticsReader.Read();
										string diagnostic = diagnosticsReader.Value;
										diagnostics.Add(diagnostic);
										break;
									}
									default:
										break;
								}
							}
							Skip(diagnosticsReader);
						}

						o.Diagnostics = diagnostics.ToArray();
						break;

					case "MessageTrackingSearchResults":
						// Each MessageTrackingSearchResult child becomes one result, read under
						// that tag. A container with no such children stores an empty array.
						var resultsReader = r.ReadSubtree();
						var results = new List<FindMessageTrackingSearchResult>();

						while (ReadChild(resultsReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (resultsReader.LocalName)
								{
									case "MessageTrackingSearchResult":
									{
										resultSerializer = FindMessageTrackingSearchResultSerializer.Get("MessageTrackingSearchResult");
										results.Add(resultSerializer.Read(resultsReader.ReadSubtree()));
										EndElement(r, "MessageTrackingSearchResult");
										break;
									}
									default:
										break;
								}
							}
							Skip(resultsReader);
						}

						o.MessageTrackingSearchResults = results.ToArray();
						break;

					case "ExecutedSearchScope":
					if (r.IsEmptyElement) break;
					r.Read();
					var scopeValue = r.Value;
					// The executed scope is kept as the raw text node, and an empty element leaves
					// it unchanged.
					o.ExecutedSearchScope = scopeValue;
						break;

					case "Errors":
						// Error groups are built in the same way as in
						// GetMessageTrackingReportResponseSerializer: one
						// ArrayOfTrackingProperties per ArrayOfTrackingPropertiesType child.
						var errorsReader = r.ReadSubtree();
						var errors = new List<ArrayOfTrackingProperties>();

						while (ReadChild(errorsReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (errorsReader.LocalName)
								{
									case "ArrayOfTrackingPropertiesType":
									{
										errorsSerializer = ArrayOfTrackingPropertiesSerializer.Get("ArrayOfTrackingPropertiesType");
										errors.Add(errorsSerializer.Read(errorsReader.ReadSubtree()));
										EndElement(r, "ArrayOfTrackingPropertiesType");
										break;
									}
									default:
										break;
								}
							}
							Skip(errorsReader);
						}

						o.Errors = errors.ToArray();
						break;

					case "Properties":
						var propertiesReader = r.ReadSubtree();
						var properties = new List<TrackingProperty>();

						while (ReadChild(propertiesReader))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								switch (propertiesReader.LocalName)
								{
									case "TrackingPropertyType":
									{
										propertySerializer = TrackingPropertySerializer.Get("TrackingPropertyType");
										properties.Add(propertySerializer.Read(propertiesReader.ReadSubtree()));
										EndElement(r, "TrackingPropertyType");
										break;
									}
									default:
										break;
								}
							}
							Skip(propertiesReader);
						}

						o.Properties = properties.ToArray();
						break;

					default:
					// Names not handled above are read by the ResponseMessageSerializer that the
					// constructor fetched under the null tag.
					baseSerializer.ReadContent(r, o);
						break;

				}

				if (SkipCurrent) Skip(r);

			} while (ReadSibling(r));

		}
	}

}
