/*
 * Reads the response to a message-tracking report request into a
 * GetMessageTrackingReportResponseMessage, building each search result with
 * MessageTrackingSearchResultSerializer. The response serializer gathers Diagnostics strings,
 * search results, error dictionaries and tracking properties into arrays. It passes every other
 * element to ResponseMessageSerializer with the same result object. Search results reuse
 * MailboxSerializer for the sender and recipient mailboxes and TrackingPropertySerializer for
 * their property lists. All nested serializers come from the per-namespace cache in InstanceHash,
 * keyed by the element name being read.
 */
namespace Rebex.Net.Exchange.Serialization
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Xml;
	using Rebex.Net;
	using Rebex.Net.Exchange;

	internal class GetMessageTrackingReportResponseMessageSerializer : ExchangeValueSerializer<GetMessageTrackingReportResponseMessage> 
	{
		
		/// <summary>
		/// Fetched with a null namespace in the constructor and used for every element name not
		/// listed in Deserialize.
		/// </summary>
		private ResponseMessageSerializer m_ResponseMessageSerializer;
		private MessageTrackingSearchResultSerializer m_MessageTrackingSearchResultSerializer;
		private TrackingPropertiesTypeSerializer m_TrackingPropertiesTypeSerializer;
		private TrackingPropertySerializer m_TrackingPropertySerializer;
		
		public static GetMessageTrackingReportResponseMessageSerializer GetInstance(string ns)
		{
			GetMessageTrackingReportResponseMessageSerializer instance = InstanceHash.Get<GetMessageTrackingReportResponseMessageSerializer>(ns);
			if (instance == null)
			{
				instance = new GetMessageTrackingReportResponseMessageSerializer(ns);
				InstanceHash.Set(instance);
			}
			return instance;
		}
		
		public GetMessageTrackingReportResponseMessageSerializer(string ns) : base (ns) 
		{
			m_ResponseMessageSerializer = ResponseMessageSerializer.GetInstance(null);
		}
		
		/// <summary>
		/// The loop body runs at least once on the node reached by SkipReaderToContent, then
		/// continues while MoveReaderToContent returns true.
		/// </summary>
		public override void Deserialize(XmlReader reader, GetMessageTrackingReportResponseMessage result)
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
						case ("Diagnostics"):
						{
							// The text of each String child is kept in document order; an element
							// with no String children gives an empty array.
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
							result.Diagnostics = localList.ToArray();
							break;
						}
						case ("MessageTrackingSearchResults"):
						{
							// Each MessageTrackingSearchResult child is parsed from its own
							// subtree; children with other names are skipped, and an empty
							// container gives a zero-length array.
							XmlReader localReader = reader.ReadSubtree();
							List<MessageTrackingSearchResult> localList = new List<MessageTrackingSearchResult>();
							while (this.MoveSubtreeReaderToContent(localReader))
							{
								if (localReader.NodeType == XmlNodeType.Element && localReader.LocalName == "MessageTrackingSearchResult")
								{
									m_MessageTrackingSearchResultSerializer = MessageTrackingSearchResultSerializer.GetInstance("MessageTrackingSearchResult");
									localList.Add(m_MessageTrackingSearchResultSerializer.Deserialize(localReader.ReadSubtree()));
									this.MoveReaderToEnd(reader, "MessageTrackingSearchResult");
								}
								this.MoveReaderToCloseElement(localReader);
							}
							result.MessageTrackingSearchResults = localList.ToArray();
							break;
						}
						case ("ExecutedSearchScope"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp8 = reader.Value;
							// Stored as raw text; an empty element leaves ExecutedSearchScope
							// unchanged.
							result.ExecutedSearchScope = (String)(tmp8);
							break;
						}
						case ("Errors"):
						{
							// One TypedDictionary for each ArrayOfTrackingPropertiesType child,
							// filled by TrackingPropertiesTypeSerializer from its
							// TrackingPropertyType entries.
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
							// Names not matched above are handed to the response-message
							// serializer with the same result object.
							m_ResponseMessageSerializer.Deserialize(reader, result); break;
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

	internal class MessageTrackingSearchResultSerializer : ExchangeValueSerializer<MessageTrackingSearchResult> 
	{
		
		/// <summary>
		/// Reused for Sender, PurportedSender and each recipient Mailbox, fetched under a different
		/// cache key each time.
		/// </summary>
		private MailboxSerializer m_MailboxSerializer;
		private TrackingPropertySerializer m_TrackingPropertySerializer;
		
		public static MessageTrackingSearchResultSerializer GetInstance(string ns)
		{
			MessageTrackingSearchResultSerializer instance = InstanceHash.Get<MessageTrackingSearchResultSerializer>(ns);
			if (instance == null)
			{
				instance = new MessageTrackingSearchResultSerializer(ns);
				InstanceHash.Set(instance);
			}
			return instance;
		}
		
		public MessageTrackingSearchResultSerializer(string ns) : base (ns) 
		{
		}
		
		/// <summary>
		/// There is no default case, so element names not listed here leave the search result
		/// unchanged.
		/// </summary>
		public override void Deserialize(XmlReader reader, MessageTrackingSearchResult result)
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
						case ("Subject"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp2 = reader.Value;
							result.Subject = (String)(tmp2);
							break;
						}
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
						case ("Recipients"):
						{
							// Children must be named Mailbox here, whereas the tracking-report
							// serializer expects Address for its recipients; both kinds are read
							// by MailboxSerializer.
							XmlReader localReader = reader.ReadSubtree();
							List<Mailbox> localList = new List<Mailbox>();
							while (this.MoveSubtreeReaderToContent(localReader))
							{
								if (localReader.NodeType == XmlNodeType.Element && localReader.LocalName == "Mailbox")
								{
									m_MailboxSerializer = MailboxSerializer.GetInstance("Mailbox");
									localList.Add(m_MailboxSerializer.Deserialize(localReader.ReadSubtree()));
									this.MoveReaderToEnd(reader, "Mailbox");
								}
								this.MoveReaderToCloseElement(localReader);
							}
							result.Recipients = localList.ToArray();
							break;
						}
						case ("SubmittedTime"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp5 = reader.Value;
							// Convert.ToDateTime parses with the current culture's rules and
							// throws FormatException on text it cannot read; no Specified flag is
							// set for this property.
							result.SubmittedTime = Convert.ToDateTime(tmp5);
							break;
						}
						case ("MessageTrackingReportId"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp6 = reader.Value;
							result.MessageTrackingReportId = (String)(tmp6);
							break;
						}
						case ("PreviousHopServer"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp7 = reader.Value;
							result.PreviousHopServer = (String)(tmp7);
							break;
						}
						case ("FirstHopServer"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp8 = reader.Value;
							result.FirstHopServer = (String)(tmp8);
							break;
						}
						case ("Properties"):
						{
							// One TrackingProperty for each TrackingPropertyType child, read from
							// its own subtree; children with other names are skipped.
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
				// Checked after every node, so the close-element move also follows nested lists
				// and subtrees.
				if (this.m_UnknownAttributesCount > 0) 
				{
					this.MoveReaderToCloseElement(reader);
				}
			} while (this.MoveReaderToContent(reader));
		}
	}

}
