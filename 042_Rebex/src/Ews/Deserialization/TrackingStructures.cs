/*
 * Turns tracking and service-configuration XML into objects: seven deserializers each walk an
 * XmlReader node by node, switch on the local name of each element, and write its text or a nested
 * object into fields of the instance they are given. Every class has a static factory that looks
 * up an instance by element name in DeserializerCache and creates and registers one only on a
 * miss. Parents hand child elements to child deserializers through ReadSubtree and then call
 * FinishElement on the outer reader. The two response deserializers send every element they do not
 * name to a response-message deserializer they fetch when constructed.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Ews.Deserialization
{
	/// <summary>Deserializes a recipient tracking event.</summary>
	internal class RecipientTrackingEventDeserializer : XmlDeserializerBase<RecipientTrackingEvent>
	{
		/// <summary>
		/// Set from DeserializerCache each time a Recipient element is met, so it holds whichever
		/// address deserializer was used most recently.
		/// </summary>
		private EmailAddressTypeDeserializer emailAddressDeserializer;
		private TrackingPropertyDeserializer propertyDeserializer;

		/// <summary>Gets the cached deserializer for the given element name or creates a new one.</summary>
		public static RecipientTrackingEventDeserializer deserialize(string name)
		{
			// A null result from DeserializerCache.Get means nothing is registered for this name
			// yet; only then is a deserializer constructed and added, so later lookups for the
			// name can be served from the cache instead of building another.
			RecipientTrackingEventDeserializer deserializer = DeserializerCache.Get<RecipientTrackingEventDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new RecipientTrackingEventDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		/// <summary>Creates a new instance of the <see cref='RecipientTrackingEventDeserializer'/> class.</summary>
		public RecipientTrackingEventDeserializer(string elementName)
			: base(elementName)
		{
		}

		/// <summary>Reads and deserializes an XML element using the supplied <see cref='XmlReader'/>.</summary>
		public override void deserializeElement(XmlReader reader, RecipientTrackingEvent instance)
		{
			// When the reader sits on a node that IsResponseNode accepts, SkipElement runs first,
			// and the field loop starts from wherever that leaves the reader.
			if (IsResponseNode(reader))
			{
				SkipElement(reader);
			}

			// The do-while examines the current node before the first MoveToNextNode call, so the
			// node the reader is on at entry is matched too; elements and attributes are
			// dispatched by local name, and any other node type or unlisted name changes nothing.
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					XmlReader subtree;
					string value;
					switch (reader.LocalName)
					{
						case "Date":

							// A self-closing <Date/> has no text node, so the field keeps its
							// previous value; otherwise Read advances one node to the content, and
							// text that Convert.ToDateTime cannot parse throws FormatException.
							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							instance.date = Convert.ToDateTime(value);
							break;
						case "Recipient":

							// ReadSubtree limits the address deserializer to this Recipient
							// element; FinishElement then runs on the outer reader with the same
							// element name.
							emailAddressDeserializer = EmailAddressTypeDeserializer.deserialize("Recipient");
							instance.recipient = emailAddressDeserializer.deserializeElement(reader.ReadSubtree());
							FinishElement(reader, "Recipient");
							break;
						case "DeliveryStatus":

							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							// For <DeliveryStatus></DeliveryStatus> the Read lands on the end tag,
							// whose Value is an empty string, so an empty string is stored rather
							// than null.
							instance.deliveryStatus = value;
							break;
						case "EventDescription":

							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							instance.eventDescription = value;
							break;
						case "EventData":

							// EventData is read through a subtree reader; each String child that
							// passes the checks contributes the Value of the node after its start
							// tag, and SkipElement on the subtree runs before ReadNextNode fetches
							// the next node.
							subtree = reader.ReadSubtree();

							List<string> eventData = new List<string>();
							while (ReadNextNode(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "String")
									{
										subtree.Read();
										value = subtree.Value;
										eventData.Add(value);
									}
								}
								SkipElement(subtree);
							}
							// The array is replaced, not merged, and is empty rather than null
							// when nothing was collected; three String children yield a
							// three-element array in document order.
							instance.eventData = eventData.ToArray();
							break;
						case "Server":

							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							instance.server = value;
							break;
						case "InternalId":

							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							instance.internalId = value;
							break;
						case "BccRecipient":

							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							// Convert.ToBoolean accepts true or false in any letter case and
							// throws FormatException on other text such as 1.
							instance.bccRecipient = Convert.ToBoolean(value);
							// The Specified flag is set only after a value has been parsed, so an
							// empty <BccRecipient/> leaves both the value and its flag as they
							// were.
							instance.bccRecipientSpecified = true;
							break;
						case "HiddenRecipient":

							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							// Same rule as BccRecipient: HiddenRecipient's flag is raised only
							// together with a parsed value.
							instance.hiddenRecipient = Convert.ToBoolean(value);
							instance.hiddenRecipientSpecified = true;
							break;
						case "UniquePathId":

							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							instance.uniquePathId = value;
							break;
						case "RootAddress":

							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							instance.rootAddress = value;
							break;
						case "Properties":

							// Same pattern as EventData: each TrackingPropertyType child is built
							// by the cached TrackingPropertyDeserializer and appended in document
							// order, and the result replaces any earlier properties array.
							subtree = reader.ReadSubtree();

							List<TrackingProperty> properties = new List<TrackingProperty>();
							while (ReadNextNode(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "TrackingPropertyType")
									{
										propertyDeserializer = TrackingPropertyDeserializer.deserialize("TrackingPropertyType");
										properties.Add(propertyDeserializer.deserializeElement(subtree.ReadSubtree()));
										FinishElement(reader, "TrackingPropertyType");
									}
								}
								SkipElement(subtree);
							}
							instance.properties = properties.ToArray();
							break;
					}
				}

				// gotoFirstChild comes from the base class; when it is set, SkipElement runs after
				// each node, before MoveToNextNode decides whether the loop continues.
				if (gotoFirstChild)
				{
					SkipElement(reader);
				}
			}
			while (MoveToNextNode(reader));
		}
	}

	/// <summary>Deserializes a tracking property (name and value).</summary>
	internal class TrackingPropertyDeserializer : XmlDeserializerBase<TrackingProperty>
	{
		/// <summary>Gets the cached deserializer for the given element name or creates a new one.</summary>
		public static TrackingPropertyDeserializer deserialize(string name)
		{
			// Same lookup-or-create pattern as the other factories, keyed by element name.
			TrackingPropertyDeserializer deserializer = DeserializerCache.Get<TrackingPropertyDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new TrackingPropertyDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		/// <summary>Creates a new instance of the <see cref='TrackingPropertyDeserializer'/> class.</summary>
		public TrackingPropertyDeserializer(string elementName)
			: base(elementName)
		{
		}

		/// <summary>Reads and deserializes an XML element using the supplied <see cref='XmlReader'/>.</summary>
		public override void deserializeElement(XmlReader reader, TrackingProperty instance)
		{
			if (IsResponseNode(reader))
			{
				SkipElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string value;
					// Only Name and Value are read; each stores the text node's Value as a string
					// with no trimming or conversion, and a self-closing element leaves its field
					// unchanged.
					switch (reader.LocalName)
					{
						case "Name":

							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							instance.name = value;
							break;
						case "Value":

							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							instance.value = value;
							break;
					}
				}

				if (gotoFirstChild)
				{
					SkipElement(reader);
				}
			}
			while (MoveToNextNode(reader));
		}
	}

	/// <summary>Deserializes an array of tracking properties.</summary>
	internal class ArrayOfTrackingPropertiesDeserializer : XmlDeserializerBase<ArrayOfTrackingProperties>
	{
		/// <summary>
		/// Re-fetched from the cache for every TrackingPropertyType element this deserializer
		/// meets.
		/// </summary>
		private TrackingPropertyDeserializer propertyDeserializer;

		/// <summary>Gets the cached deserializer for the given element name or creates a new one.</summary>
		public static ArrayOfTrackingPropertiesDeserializer deserialize(string name)
		{
			ArrayOfTrackingPropertiesDeserializer deserializer = DeserializerCache.Get<ArrayOfTrackingPropertiesDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new ArrayOfTrackingPropertiesDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		/// <summary>Creates a new instance of the <see cref='ArrayOfTrackingPropertiesDeserializer'/> class.</summary>
		public ArrayOfTrackingPropertiesDeserializer(string elementName)
			: base(elementName)
		{
		}

		/// <summary>Reads and deserializes an XML element using the supplied <see cref='XmlReader'/>.</summary>
		public override void deserializeElement(XmlReader reader, ArrayOfTrackingProperties instance)
		{
			if (IsResponseNode(reader))
			{
				SkipElement(reader);
			}

			List<TrackingProperty> properties;
			// The list starts from any properties already on the instance, so this method appends:
			// an instance holding two properties that reads an element with three
			// TrackingPropertyType children ends with five, old ones first; a null array starts an
			// empty list.
			if (instance.properties == null)
			{
				properties = new List<TrackingProperty>();
			}
			else
			{
				properties = new List<TrackingProperty>(instance.properties);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Children are matched on the main reader here rather than in a subtree loop;
					// each match reads its own subtree and is followed by FinishElement.
					if (reader.LocalName == "TrackingPropertyType")
					{
						propertyDeserializer = TrackingPropertyDeserializer.deserialize("TrackingPropertyType");
						properties.Add(propertyDeserializer.deserializeElement(reader.ReadSubtree()));
						FinishElement(reader, "TrackingPropertyType");
					}
				}

				if (gotoFirstChild)
				{
					SkipElement(reader);
				}
			}
			while (MoveToNextNode(reader));

			// The array is written back only after the loop ends, so an exception thrown mid-read
			// leaves the instance's previous array in place.
			instance.properties = properties.ToArray();
		}
	}

	/// <summary>Deserializes the response to a message tracking report search.</summary>
	internal class FindMessageTrackingReportResponseDeserializer : XmlDeserializerBase<FindMessageTrackingReportResponse>
	{
		/// <summary>
		/// Fetched once in the constructor with a null name; it receives every element this class
		/// does not name.
		/// </summary>
		private ResponseMessageDeserializer responseDeserializer;
		private MessageTrackingSearchResultDeserializer searchResultDeserializer;
		private ArrayOfTrackingPropertiesDeserializer errorDeserializer;
		private TrackingPropertyDeserializer propertyDeserializer;

		/// <summary>Gets the cached deserializer for the given element name or creates a new one.</summary>
		public static FindMessageTrackingReportResponseDeserializer deserialize(string name)
		{
			FindMessageTrackingReportResponseDeserializer deserializer = DeserializerCache.Get<FindMessageTrackingReportResponseDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new FindMessageTrackingReportResponseDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		/// <summary>Creates a new instance of the <see cref='FindMessageTrackingReportResponseDeserializer'/> class.</summary>
		public FindMessageTrackingReportResponseDeserializer(string elementName)
			: base(elementName)
		{
			// Looked up at construction rather than per element, so the default branch can use it
			// without a cache lookup.
			responseDeserializer = ResponseMessageDeserializer.deserialize(null);
		}

		/// <summary>Reads and deserializes an XML element using the supplied <see cref='XmlReader'/>.</summary>
		public override void deserializeElement(XmlReader reader, FindMessageTrackingReportResponse instance)
		{
			if (IsResponseNode(reader))
			{
				SkipElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					XmlReader subtree;
					string value;
					switch (reader.LocalName)
					{
						// Diagnostics, like EventData, gathers the Value after each String child
						// into a new array that replaces the old one.
						case "Diagnostics":

							subtree = reader.ReadSubtree();

							List<string> diagnostics = new List<string>();
							while (ReadNextNode(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "String")
									{
										subtree.Read();
										value = subtree.Value;
										diagnostics.Add(value);
									}
								}
								SkipElement(subtree);
							}
							instance.diagnostics = diagnostics.ToArray();
							break;
						case "MessageTrackingSearchResults":

							subtree = reader.ReadSubtree();

							List<MessageTrackingSearchResult> trackingResults = new List<MessageTrackingSearchResult>();
							while (ReadNextNode(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "MessageTrackingSearchResult")
									{
										// Each result element is decoded by a cached
										// MessageTrackingSearchResultDeserializer and appended, so
										// the order of trackingResults follows the document.
										searchResultDeserializer = MessageTrackingSearchResultDeserializer.deserialize("MessageTrackingSearchResult");
										trackingResults.Add(searchResultDeserializer.deserializeElement(subtree.ReadSubtree()));
										FinishElement(reader, "MessageTrackingSearchResult");
									}
								}
								SkipElement(subtree);
							}
							instance.trackingResults = trackingResults.ToArray();
							break;
						case "ExecutedSearchScope":

							// An empty <ExecutedSearchScope/> leaves the field unchanged;
							// otherwise the text is stored as is.
							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							instance.executedSearchScope = value;
							break;
						case "Errors":

							// Errors is an array of arrays: each ArrayOfTrackingPropertiesType
							// child becomes one entry of errors, built by its own cached
							// deserializer.
							subtree = reader.ReadSubtree();

							List<ArrayOfTrackingProperties> errors = new List<ArrayOfTrackingProperties>();
							while (ReadNextNode(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "ArrayOfTrackingPropertiesType")
									{
										errorDeserializer = ArrayOfTrackingPropertiesDeserializer.deserialize("ArrayOfTrackingPropertiesType");
										errors.Add(errorDeserializer.deserializeElement(subtree.ReadSubtree()));
										FinishElement(reader, "ArrayOfTrackingPropertiesType");
									}
								}
								SkipElement(subtree);
							}
							instance.errors = errors.ToArray();
							break;
						case "Properties":

							subtree = reader.ReadSubtree();

							List<TrackingProperty> properties = new List<TrackingProperty>();
							while (ReadNextNode(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "TrackingPropertyType")
									{
										propertyDeserializer = TrackingPropertyDeserializer.deserialize("TrackingPropertyType");
										properties.Add(propertyDeserializer.deserializeElement(subtree.ReadSubtree()));
										FinishElement(reader, "TrackingPropertyType");
									}
								}
								SkipElement(subtree);
							}
							instance.properties = properties.ToArray();
							break;
						default:

							// Any element not named above, whatever its name, is passed with this
							// same instance to the response-message deserializer, so this response
							// type must be accepted by that deserializer's two-argument method.
							responseDeserializer.deserializeElement(reader, instance);
							break;
					}
				}

				if (gotoFirstChild)
				{
					SkipElement(reader);
				}
			}
			while (MoveToNextNode(reader));
		}
	}

	/// <summary>Deserializes a single message tracking search result.</summary>
	internal class MessageTrackingSearchResultDeserializer : XmlDeserializerBase<MessageTrackingSearchResult>
	{
		/// <summary>
		/// Reused for Sender, PurportedSender and each Mailbox; every use re-fetches it from the
		/// cache under that element's name, so it may point to a different instance after each
		/// case.
		/// </summary>
		private EmailAddressTypeDeserializer emailAddressDeserializer;
		private TrackingPropertyDeserializer propertyDeserializer;

		/// <summary>Gets the cached deserializer for the given element name or creates a new one.</summary>
		public static MessageTrackingSearchResultDeserializer deserialize(string name)
		{
			MessageTrackingSearchResultDeserializer deserializer = DeserializerCache.Get<MessageTrackingSearchResultDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new MessageTrackingSearchResultDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		/// <summary>Creates a new instance of the <see cref='MessageTrackingSearchResultDeserializer'/> class.</summary>
		public MessageTrackingSearchResultDeserializer(string elementName)
			: base(elementName)
		{
		}

		/// <summary>Reads and deserializes an XML element using the supplied <see cref='XmlReader'/>.</summary>
		public override void deserializeElement(XmlReader reader, MessageTrackingSearchResult instance)
		{
			if (IsResponseNode(reader))
			{
				SkipElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					XmlReader subtree;
					string value;
					switch (reader.LocalName)
					{
						case "Subject":

							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							instance.subject = value;
							break;
						case "Sender":

							// Sender and PurportedSender share the address type but use separate
							// cache keys, one per element name.
							emailAddressDeserializer = EmailAddressTypeDeserializer.deserialize("Sender");
							instance.sender = emailAddressDeserializer.deserializeElement(reader.ReadSubtree());
							FinishElement(reader, "Sender");
							break;
						case "PurportedSender":

							emailAddressDeserializer = EmailAddressTypeDeserializer.deserialize("PurportedSender");
							instance.purportedSender = emailAddressDeserializer.deserializeElement(reader.ReadSubtree());
							FinishElement(reader, "PurportedSender");
							break;
						case "Recipients":

							// Recipients holds Mailbox children; each is decoded as an address and
							// kept in document order, while other child names add nothing.
							subtree = reader.ReadSubtree();

							List<EmailAddressType> recipients = new List<EmailAddressType>();
							while (ReadNextNode(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "Mailbox")
									{
										emailAddressDeserializer = EmailAddressTypeDeserializer.deserialize("Mailbox");
										recipients.Add(emailAddressDeserializer.deserializeElement(subtree.ReadSubtree()));
										FinishElement(reader, "Mailbox");
									}
								}
								SkipElement(subtree);
							}
							instance.recipients = recipients.ToArray();
							break;
						case "SubmittedTime":

							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							// Convert.ToDateTime parses with the current culture; an empty
							// self-closing element leaves the earlier value in place.
							instance.submittedTime = Convert.ToDateTime(value);
							break;
						case "MessageTrackingReportId":

							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							instance.messageTrackingReportId = value;
							break;
						case "PreviousHopServer":

							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							instance.previousHopServer = value;
							break;
						case "FirstHopServer":

							if (reader.IsEmptyElement)
							{
								break;
							}

							reader.Read();

							value = reader.Value;
							instance.firstHopServer = value;
							break;
						case "Properties":

							subtree = reader.ReadSubtree();

							List<TrackingProperty> properties = new List<TrackingProperty>();
							while (ReadNextNode(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "TrackingPropertyType")
									{
										propertyDeserializer = TrackingPropertyDeserializer.deserialize("TrackingPropertyType");
										properties.Add(propertyDeserializer.deserializeElement(subtree.ReadSubtree()));
										FinishElement(reader, "TrackingPropertyType");
									}
								}
								SkipElement(subtree);
							}
							instance.properties = properties.ToArray();
							break;
					}
				}

				if (gotoFirstChild)
				{
					SkipElement(reader);
				}
			}
			while (MoveToNextNode(reader));
		}
	}

	/// <summary>Deserializes the response with the service configuration (mail tips, unified messaging, protection and policy nudge rules).</summary>
	internal class GetServiceConfigurationResponseDeserializer : XmlDeserializerBase<GetServiceConfigurationResponse>
	{
		/// <summary>
		/// Fetched in the constructor with a null name and used for every element this class does
		/// not name.
		/// </summary>
		private ResponseMessageDeserializer responseDeserializer;
		private MailTipsConfigurationDeserializer mailTipsDeserializer;
		private UnifiedMessagingConfigurationDeserializer unifiedMessagingDeserializer;
		private ProtectionRulesConfigurationDeserializer protectionRulesDeserializer;
		private PolicyNudgeRulesConfigurationDeserializer policyNudgeRulesDeserializer;

		/// <summary>Gets the cached deserializer for the given element name or creates a new one.</summary>
		public static GetServiceConfigurationResponseDeserializer deserialize(string name)
		{
			GetServiceConfigurationResponseDeserializer deserializer = DeserializerCache.Get<GetServiceConfigurationResponseDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new GetServiceConfigurationResponseDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		/// <summary>Creates a new instance of the <see cref='GetServiceConfigurationResponseDeserializer'/> class.</summary>
		public GetServiceConfigurationResponseDeserializer(string elementName)
			: base(elementName)
		{
			responseDeserializer = ResponseMessageDeserializer.deserialize(null);
		}

		/// <summary>Reads and deserializes an XML element using the supplied <see cref='XmlReader'/>.</summary>
		public override void deserializeElement(XmlReader reader, GetServiceConfigurationResponse instance)
		{
			if (IsResponseNode(reader))
			{
				SkipElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Each configuration section is decoded by its own cached deserializer and
					// assigned directly, so a repeated section overwrites the earlier one.
					switch (reader.LocalName)
					{
						case "MailTipsConfiguration":

							mailTipsDeserializer = MailTipsConfigurationDeserializer.deserialize("MailTipsConfiguration");
							instance.mailTips = mailTipsDeserializer.deserializeElement(reader.ReadSubtree());
							FinishElement(reader, "MailTipsConfiguration");
							break;
						case "UnifiedMessagingConfiguration":

							unifiedMessagingDeserializer = UnifiedMessagingConfigurationDeserializer.deserialize("UnifiedMessagingConfiguration");
							instance.unifiedMessageSettings = unifiedMessagingDeserializer.deserializeElement(reader.ReadSubtree());
							FinishElement(reader, "UnifiedMessagingConfiguration");
							break;
						case "ProtectionRulesConfiguration":

							protectionRulesDeserializer = ProtectionRulesConfigurationDeserializer.deserialize("ProtectionRulesConfiguration");
							instance.protectionRules = protectionRulesDeserializer.deserializeElement(reader.ReadSubtree());
							FinishElement(reader, "ProtectionRulesConfiguration");
							break;
						case "PolicyNudgeRulesConfiguration":

							policyNudgeRulesDeserializer = PolicyNudgeRulesConfigurationDeserializer.deserialize("PolicyNudgeRulesConfiguration");
							instance.policyNudgeRules = policyNudgeRulesDeserializer.deserializeElement(reader.ReadSubtree());
							FinishElement(reader, "PolicyNudgeRulesConfiguration");
							break;
						default:

							// Unnamed elements go to the response-message deserializer together
							// with this instance, as in
							// FindMessageTrackingReportResponseDeserializer.
							responseDeserializer.deserializeElement(reader, instance);
							break;
					}
				}

				if (gotoFirstChild)
				{
					SkipElement(reader);
				}
			}
			while (MoveToNextNode(reader));
		}
	}

	/// <summary>Deserializes an element without content of interest.</summary>
	internal class EmptyElementDeserializer : XmlDeserializerBase<EmptyElement>
	{
		/// <summary>Gets the cached deserializer for the given element name or creates a new one.</summary>
		public static EmptyElementDeserializer deserialize(string name)
		{
			EmptyElementDeserializer deserializer = DeserializerCache.Get<EmptyElementDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new EmptyElementDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		/// <summary>Creates a new instance of the <see cref='EmptyElementDeserializer'/> class.</summary>
		public EmptyElementDeserializer(string elementName)
			: base(elementName)
		{
		}

		/// <summary>Reads and deserializes an XML element using the supplied <see cref='XmlReader'/>.</summary>
		public override void deserializeElement(XmlReader reader, EmptyElement instance)
		{
			if (IsResponseNode(reader))
			{
				SkipElement(reader);
			}

			// Nothing is stored on the instance; the loop only advances the reader with
			// MoveToNextNode, plus SkipElement when gotoFirstChild is set, until MoveToNextNode
			// returns false, so the element's content is passed over.
			do
			{
				if (gotoFirstChild)
				{
					SkipElement(reader);
				}
			}
			while (MoveToNextNode(reader));
		}
	}
}
