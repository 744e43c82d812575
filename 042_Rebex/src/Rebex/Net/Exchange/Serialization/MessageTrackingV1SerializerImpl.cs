/*
 * Builds message-tracking report objects from XML by recursive descent through nested serializers.
 * MessageTrackingReportParameterSerializer reads the outer message and hands the report element to
 * MessageTrackingReportSerializer. That serializer uses MailboxSerializer for addresses and
 * MessageTrackingReportContentSerializer for each recipient event. Every Properties list, at any
 * level, is a run of TrackingPropertyType children read by TrackingPropertySerializer, and each
 * Errors entry is a TypedDictionary filled by TrackingPropertiesTypeSerializer. Collections are
 * gathered in a List and stored as an array once the container's subtree is used up. Nested
 * serializers come from the per-namespace cache in InstanceHash, keyed by the element name being
 * read.
 */
namespace Rebex.Net.Exchange.Serialization
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Xml;
	using Rebex.Net;
	using Rebex.Net.Exchange;

	internal class MessageTrackingReportParameterSerializer : ExchangeValueSerializer<MessageTrackingReportParameter> 
	{
		
		/// <summary>
		/// Obtained with a null namespace in the constructor; it handles every name not listed in
		/// Deserialize and writes into the same result object.
		/// </summary>
		private ResponseMessageSerializer m_ResponseMessageSerializer;
		/// <summary>
		/// These fields are reassigned from the cache on each matching element, so each holds
		/// whichever instance was used last.
		/// </summary>
		private MessageTrackingReportSerializer m_MessageTrackingReportSerializer;
		private TrackingPropertiesTypeSerializer m_TrackingPropertiesTypeSerializer;
		private TrackingPropertySerializer m_TrackingPropertySerializer;
		
		public static MessageTrackingReportParameterSerializer GetInstance(string ns)
		{
			MessageTrackingReportParameterSerializer instance = InstanceHash.Get<MessageTrackingReportParameterSerializer>(ns);
			if (instance == null)
			{
				instance = new MessageTrackingReportParameterSerializer(ns);
				InstanceHash.Set(instance);
			}
			return instance;
		}
		
		public MessageTrackingReportParameterSerializer(string ns) : base (ns) 
		{
			m_ResponseMessageSerializer = ResponseMessageSerializer.GetInstance(null);
		}
		
		public override void Deserialize(XmlReader reader, MessageTrackingReportParameter result)
		{
			if (this.SkipReaderToContent(reader)) 
            {
                this.MoveReaderToCloseElement(reader);
            }
            do 
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) 
				{
					string name = reader.LocalName;
					switch(name)
					{
						case ("MessageTrackingReport"):
						{
							m_MessageTrackingReportSerializer = MessageTrackingReportSerializer.GetInstance("MessageTrackingReport");
							// The report subtree is parsed in isolation, then MoveReaderToEnd is
							// called with the same element name before the outer loop moves on.
							result.MessageTrackingReport = m_MessageTrackingReportSerializer.Deserialize(reader.ReadSubtree());
							this.MoveReaderToEnd(reader, "MessageTrackingReport");
							break;
						}
						case ("Diagnostics"):
						{
							// Diagnostics is a flat list of String children whose text is taken
							// from the node after each start tag and kept in document order.
							XmlReader localReader = reader.ReadSubtree();
							List<string> localList = new List<string>();
							while (this.MoveSubtreeReaderToContent(localReader))
							{
								if (localReader.NodeType == XmlNodeType.Element && localReader.LocalName == "String")
								{
									localReader.Read();
									string tmp2 = localReader.Value;
									localList.Add(tmp2);
								}
								this.MoveReaderToCloseElement(localReader);
							}
							// A Diagnostics element with no String children yields an empty array
							// rather than null.
							result.Diagnostics = localList.ToArray();
							break;
						}
						case ("Errors"):
						{
							// Each ArrayOfTrackingPropertiesType child becomes one
							// TypedDictionary, so two such children give an Errors array of length
							// 2, each entry with its own property list.
							XmlReader localReader = reader.ReadSubtree();
							List<TypedDictionary> localList = new List<TypedDictionary>();
							while (this.MoveSubtreeReaderToContent(localReader))
							{
								if (localReader.NodeType == XmlNodeType.Element && localReader.LocalName == "ArrayOfTrackingPropertiesType")
								{
									m_TrackingPropertiesTypeSerializer = TrackingPropertiesTypeSerializer.GetInstance("ArrayOfTrackingPropertiesType");
									localList.Add(m_TrackingPropertiesTypeSerializer.Deserialize(localReader.ReadSubtree()));
									this.MoveReaderToEnd(reader, "ArrayOfTrackingPropertiesType");
								}
								this.MoveReaderToCloseElement(localReader);
							}
							result.Errors = localList.ToArray();
							break;
						}
						case ("Properties"):
						{
							// Only TrackingPropertyType children are turned into TrackingProperty
							// values; children with any other name are skipped.
							XmlReader localReader = reader.ReadSubtree();
							List<TrackingProperty> localList = new List<TrackingProperty>();
							while (this.MoveSubtreeReaderToContent(localReader))
							{
								if (localReader.NodeType == XmlNodeType.Element && localReader.LocalName == "TrackingPropertyType")
								{
									m_TrackingPropertySerializer = TrackingPropertySerializer.GetInstance("TrackingPropertyType");
									localList.Add(m_TrackingPropertySerializer.Deserialize(localReader.ReadSubtree()));
									this.MoveReaderToEnd(reader, "TrackingPropertyType");
								}
								this.MoveReaderToCloseElement(localReader);
							}
							result.Properties = localList.ToArray();
							break;
						}
						default:
						{
							// Names not listed above go to the response-message serializer with
							// the same result object.
							m_ResponseMessageSerializer.Deserialize(reader, result); break;
						}
					}
				}
				// Runs after every node, matched or not, so the close-element move also happens
				// after a nested subtree has been read.
				if (this.m_UnknownAttributesCount > 0) 
				{
					this.MoveReaderToCloseElement(reader);
				}
			} while (this.MoveReaderToContent(reader));
		}
	}

	internal class MessageTrackingReportSerializer : ExchangeValueSerializer<MessageTrackingReport> 
	{
		
		/// <summary>
		/// Shared by Sender, PurportedSender and the recipient Address entries; each reassignment
		/// fetches the instance cached under that element name.
		/// </summary>
		private MailboxSerializer m_MailboxSerializer;
		private MessageTrackingReportContentSerializer m_MessageTrackingReportContentSerializer;
		private TrackingPropertySerializer m_TrackingPropertySerializer;
		
		public static MessageTrackingReportSerializer GetInstance(string ns)
		{
			MessageTrackingReportSerializer instance = InstanceHash.Get<MessageTrackingReportSerializer>(ns);
			if (instance == null)
			{
				instance = new MessageTrackingReportSerializer(ns);
				InstanceHash.Set(instance);
			}
			return instance;
		}
		
		public MessageTrackingReportSerializer(string ns) : base (ns) 
		{
		}
		
		/// <summary>
		/// This serializer has no default case, so element names it does not list are passed over
		/// without effect on the report.
		/// </summary>
		public override void Deserialize(XmlReader reader, MessageTrackingReport result)
		{
			if (this.SkipReaderToContent(reader)) 
            {
                this.MoveReaderToCloseElement(reader);
            }
            do 
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) 
				{
					string name = reader.LocalName;
					switch(name)
					{
						case ("Sender"):
						{
							m_MailboxSerializer = MailboxSerializer.GetInstance("Sender");
							result.Sender = m_MailboxSerializer.Deserialize(reader.ReadSubtree());
							this.MoveReaderToEnd(reader, "Sender");
							break;
						}
						case ("PurportedSender"):
						{
							m_MailboxSerializer = MailboxSerializer.GetInstance("PurportedSender");
							result.PurportedSender = m_MailboxSerializer.Deserialize(reader.ReadSubtree());
							this.MoveReaderToEnd(reader, "PurportedSender");
							break;
						}
						case ("Subject"):
						{
							// An empty element has no text node, so the break leaves Subject as it
							// was instead of letting Read step onto the next sibling.
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp2 = reader.Value;
							result.Subject = (String)(tmp2);
							break;
						}
						case ("SubmitTime"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp3 = reader.Value;
							// XmlConvert.ToDateTime reads the XML date format independent of
							// culture and throws FormatException on text it cannot read.
							result.SubmitTime = XmlConvert.ToDateTime(tmp3,
								XmlDateTimeSerializationMode.RoundtripKind);
							// Set only once parsing has succeeded, so a false flag means the
							// element was missing or empty, since unreadable text throws before
							// this line.
							result.SubmitTimeSpecified = true;
							break;
						}
						case ("OriginalRecipients"):
						{
							// Only children named Address become Mailbox values, and the array
							// holds them in document order.
							XmlReader localReader = reader.ReadSubtree();
							List<Mailbox> localList = new List<Mailbox>();
							while (this.MoveSubtreeReaderToContent(localReader))
							{
								if (localReader.NodeType == XmlNodeType.Element && localReader.LocalName == "Address")
								{
									m_MailboxSerializer = MailboxSerializer.GetInstance("Address");
									localList.Add(m_MailboxSerializer.Deserialize(localReader.ReadSubtree()));
									this.MoveReaderToEnd(reader, "Address");
								}
								this.MoveReaderToCloseElement(localReader);
							}
							result.OriginalRecipients = localList.ToArray();
							break;
						}
						case ("RecipientTrackingEvents"):
						{
							// Each RecipientTrackingEvent child becomes one
							// MessageTrackingReportContent, read from its own subtree.
							XmlReader localReader = reader.ReadSubtree();
							List<MessageTrackingReportContent> localList = new List<MessageTrackingReportContent>();
							while (this.MoveSubtreeReaderToContent(localReader))
							{
								if (localReader.NodeType == XmlNodeType.Element && localReader.LocalName == "RecipientTrackingEvent")
								{
									m_MessageTrackingReportContentSerializer = MessageTrackingReportContentSerializer.GetInstance("RecipientTrackingEvent");
									localList.Add(m_MessageTrackingReportContentSerializer.Deserialize(localReader.ReadSubtree()));
									this.MoveReaderToEnd(reader, "RecipientTrackingEvent");
								}
								this.MoveReaderToCloseElement(localReader);
							}
							result.RecipientTrackingEvents = localList.ToArray();
							break;
						}
						case ("Properties"):
						{
							// Same handling as the parameter's Properties list: one
							// TrackingProperty for each TrackingPropertyType child, others
							// skipped.
							XmlReader localReader = reader.ReadSubtree();
							List<TrackingProperty> localList = new List<TrackingProperty>();
							while (this.MoveSubtreeReaderToContent(localReader))
							{
								if (localReader.NodeType == XmlNodeType.Element && localReader.LocalName == "TrackingPropertyType")
								{
									m_TrackingPropertySerializer = TrackingPropertySerializer.GetInstance("TrackingPropertyType");
									localList.Add(m_TrackingPropertySerializer.Deserialize(localReader.ReadSubtree()));
									this.MoveReaderToEnd(reader, "TrackingPropertyType");
								}
								this.MoveReaderToCloseElement(localReader);
							}
							result.Properties = localList.ToArray();
							break;
						}
					}
				}
				if (this.m_UnknownAttributesCount > 0) 
				{
					this.MoveReaderToCloseElement(reader);
				}
			} while (this.MoveReaderToContent(reader));
		}
	}

	internal class MessageTrackingReportContentSerializer : ExchangeValueSerializer<MessageTrackingReportContent> 
	{
		
		/// <summary>
		/// Reused for the Recipient element; it holds the instance cached under "Recipient".
		/// </summary>
		private MailboxSerializer m_MailboxSerializer;
		private TrackingPropertySerializer m_TrackingPropertySerializer;
		
		public static MessageTrackingReportContentSerializer GetInstance(string ns)
		{
			MessageTrackingReportContentSerializer instance = InstanceHash.Get<MessageTrackingReportContentSerializer>(ns);
			if (instance == null)
			{
				instance = new MessageTrackingReportContentSerializer(ns);
				InstanceHash.Set(instance);
			}
			return instance;
		}
		
		public MessageTrackingReportContentSerializer(string ns) : base (ns) 
		{
		}
		
		/// <summary>
		/// As in the report serializer, there is no default case, so unlisted names leave the
		/// object unchanged.
		/// </summary>
		public override void Deserialize(XmlReader reader, MessageTrackingReportContent result)
		{
			if (this.SkipReaderToContent(reader)) 
            {
                this.MoveReaderToCloseElement(reader);
            }
            do 
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) 
				{
					string name = reader.LocalName;
					switch(name)
					{
						case ("Date"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp2 = reader.Value;
							// RoundtripKind keeps the zone in the text: a trailing Z gives
							// DateTimeKind.Utc, an explicit offset gives Local after conversion,
							// and no zone gives Unspecified; no Specified flag is set for Date.
							result.Date = XmlConvert.ToDateTime(tmp2,
								XmlDateTimeSerializationMode.RoundtripKind);
							break;
						}
						case ("Recipient"):
						{
							m_MailboxSerializer = MailboxSerializer.GetInstance("Recipient");
							result.Recipient = m_MailboxSerializer.Deserialize(reader.ReadSubtree());
							this.MoveReaderToEnd(reader, "Recipient");
							break;
						}
						case ("DeliveryStatus"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp4 = reader.Value;
							// Kept as the raw text of the element; no mapping to a fixed set of
							// values takes place here.
							result.DeliveryStatus = (String)(tmp4);
							break;
						}
						case ("EventDescription"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp5 = reader.Value;
							result.EventDescription = (String)(tmp5);
							break;
						}
						case ("EventData"):
						{
							// Same shape as Diagnostics: the text of each String child is kept in
							// order, and an element with no such children gives an empty array.
							XmlReader localReader = reader.ReadSubtree();
							List<string> localList = new List<string>();
							while (this.MoveSubtreeReaderToContent(localReader))
							{
								if (localReader.NodeType == XmlNodeType.Element && localReader.LocalName == "String")
								{
									localReader.Read();
									string tmp7 = localReader.Value;
									localList.Add(tmp7);
								}
								this.MoveReaderToCloseElement(localReader);
							}
							result.EventData = localList.ToArray();
							break;
						}
						case ("Server"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp9 = reader.Value;
							result.Server = (String)(tmp9);
							break;
						}
						case ("InternalId"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp10 = reader.Value;
							result.InternalId = (String)(tmp10);
							break;
						}
						case ("BccRecipient"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp11 = reader.Value;
							// The Specified flag follows a successful parse, so callers can tell
							// an explicit false from a missing element; HiddenRecipient below uses
							// the same pair.
							result.BccRecipient = Convert.ToBoolean(tmp11);
							result.BccRecipientSpecified = true;
							break;
						}
						case ("HiddenRecipient"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp12 = reader.Value;
							result.HiddenRecipient = Convert.ToBoolean(tmp12);
							result.HiddenRecipientSpecified = true;
							break;
						}
						case ("UniquePathId"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp13 = reader.Value;
							result.UniquePathId = (String)(tmp13);
							break;
						}
						case ("RootAddress"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp14 = reader.Value;
							result.RootAddress = (String)(tmp14);
							break;
						}
						case ("Properties"):
						{
							// One TrackingProperty for each TrackingPropertyType child of this
							// event; any other children are skipped.
							XmlReader localReader = reader.ReadSubtree();
							List<TrackingProperty> localList = new List<TrackingProperty>();
							while (this.MoveSubtreeReaderToContent(localReader))
							{
								if (localReader.NodeType == XmlNodeType.Element && localReader.LocalName == "TrackingPropertyType")
								{
									m_TrackingPropertySerializer = TrackingPropertySerializer.GetInstance("TrackingPropertyType");
									localList.Add(m_TrackingPropertySerializer.Deserialize(localReader.ReadSubtree()));
									this.MoveReaderToEnd(reader, "TrackingPropertyType");
								}
								this.MoveReaderToCloseElement(localReader);
							}
							result.Properties = localList.ToArray();
							break;
						}
					}
				}
				if (this.m_UnknownAttributesCount > 0) 
				{
					this.MoveReaderToCloseElement(reader);
				}
			} while (this.MoveReaderToContent(reader));
		}
	}

	internal class TrackingPropertySerializer : ExchangeValueSerializer<TrackingProperty> 
	{
		
		public static TrackingPropertySerializer GetInstance(string ns)
		{
			TrackingPropertySerializer instance = InstanceHash.Get<TrackingPropertySerializer>(ns);
			if (instance == null)
			{
				instance = new TrackingPropertySerializer(ns);
				InstanceHash.Set(instance);
			}
			return instance;
		}
		
		public TrackingPropertySerializer(string ns) : base (ns) 
		{
		}
		
		/// <summary>
		/// Name and Value are read as element text, and any other child name is ignored because
		/// there is no default case.
		/// </summary>
		public override void Deserialize(XmlReader reader, TrackingProperty result)
		{
			if (this.SkipReaderToContent(reader)) 
            {
                this.MoveReaderToCloseElement(reader);
            }
            do 
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) 
				{
					string name = reader.LocalName;
					switch(name)
					{
						case ("Name"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp2 = reader.Value;
							result.Name = (String)(tmp2);
							break;
						}
						case ("Value"):
						{
							// The same empty-element rule as Name, written as a negated test: an
							// empty <Value/> leaves Value unchanged.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string tmp3 = reader.Value;
								result.Value = (String)(tmp3);
							}
							break;
						}
					}
				}
				if (this.m_UnknownAttributesCount > 0) 
				{
					this.MoveReaderToCloseElement(reader);
				}
			} while (this.MoveReaderToContent(reader));
		}
	}

	/// <summary>
	/// Fills a TypedDictionary whose Data is a flat array of TrackingProperty values, one for each
	/// TrackingPropertyType child.
	/// </summary>
	internal class TrackingPropertiesTypeSerializer : ExchangeValueSerializer<TypedDictionary> 
	{
		
		private TrackingPropertySerializer m_TrackingPropertySerializer;
		
		public static TrackingPropertiesTypeSerializer GetInstance(string ns)
		{
			TrackingPropertiesTypeSerializer instance = InstanceHash.Get<TrackingPropertiesTypeSerializer>(ns);
			if (instance == null)
			{
				instance = new TrackingPropertiesTypeSerializer(ns);
				InstanceHash.Set(instance);
			}
			return instance;
		}
		
		public TrackingPropertiesTypeSerializer(string ns) : base (ns) 
		{
		}
		
		public override void Deserialize(XmlReader reader, TypedDictionary result)
		{
			if (this.SkipReaderToContent(reader)) 
            {
                this.MoveReaderToCloseElement(reader);
            }
			// Existing Data is copied into the list first, so new entries are appended after it:
			// two entries already present plus three TrackingPropertyType children give a Data
			// array of five.
			List<TrackingProperty> localList;
			if (result.Data == null)
			{
				localList = new List<TrackingProperty>();
			}
			else
			{
				localList = new List<TrackingProperty>(result.Data);
			}
            do 
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) 
				{
					// Only TrackingPropertyType children are collected, and this loop walks the
					// reader it was given rather than a ReadSubtree copy.
					if (reader.LocalName == "TrackingPropertyType")
					{
						m_TrackingPropertySerializer = TrackingPropertySerializer.GetInstance("TrackingPropertyType");
						localList.Add(m_TrackingPropertySerializer.Deserialize(reader.ReadSubtree()));
						this.MoveReaderToEnd(reader, "TrackingPropertyType");
					}
				}
				if (this.m_UnknownAttributesCount > 0) 
				{
					this.MoveReaderToCloseElement(reader);
				}
			} while (this.MoveReaderToContent(reader));
			// Data is replaced once, after the loop ends, so it keeps its earlier value if parsing
			// throws part way through.
			result.Data = localList.ToArray();
		}
	}

}
