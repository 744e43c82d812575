/*
 * Turns a message element, and the response-object elements built on it, into objects through a
 * chain of readers. Each reader handles only its own element names and passes every other name,
 * with the same target object, to the reader of the next broader type. The chain runs from the
 * meeting response item reader through the meeting registration reader (proposed start and end)
 * and the well-known response reader. It continues through the response reader (ObjectName), the
 * core reader (ReferenceItemId), MessageReader (senders, recipient lists, flags, conversation
 * data) and ends at ItemReader. Each constructor fetches its next link with Create(null), so
 * building the outermost reader builds the whole chain through ReaderCache.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Ews.Xml
{
	internal class MessageReader : XmlElementReader<Message>
	{
		/// <summary>
		/// Reads the base item fields. It is set once in the constructor and receives every element
		/// name that MessageReader does not handle itself.
		/// </summary>
		private ItemReader itemReader;
		/// <summary>
		/// These fields are reassigned from the cache just before each use and hold no state
		/// between elements. Sender, From, ReceivedBy and ReceivedRepresenting each fetch a
		/// SingleRecipientReader under their own element name.
		/// </summary>
		private SingleRecipientReader singleRecipientReader;
		private EmailAddressReader emailAddressReader;
		private ApprovalRequestDataReader approvalRequestDataReader;
		private VotingInformationReader votingInformationReader;
		private ReminderMessageDataReader reminderMessageDataReader;
		
		/// <summary>
		/// Returns the cached reader for this element name, or builds and registers one when the
		/// lookup gives null. Building one also creates its ItemReader link.
		/// </summary>
		public static MessageReader Create(string elementName)
		{
			var reader = ReaderCache.GetByTypeName<MessageReader>(elementName);
			if (reader == null)
			{
				reader = new MessageReader(elementName);
				ReaderCache.Add(reader);
			}
			return reader;
		}
		
		/// <summary>
		/// The delegate comes from the same cache with a null element name, the form every link in
		/// this chain uses.
		/// </summary>
		public MessageReader(string elementName) : base(elementName)
		{ itemReader = ItemReader.Create(null); }
		public override void Read(System.Xml.XmlReader reader, Message value)
		{
			if (IgnoreElement(reader))
				SkipUnknownElement(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Sender":
							singleRecipientReader = SingleRecipientReader.Create("Sender");
							// The SingleRecipientReader reads only a subtree of the Sender
							// element. SkipBeyondEnd, given the same name, then repositions the
							// main reader for the next sibling.
							value.Sender = singleRecipientReader.Read(reader.ReadSubtree());
							SkipBeyondEnd(reader, "Sender");
							break;
						case "ToRecipients":
							{
								// The subtree reader limits the loop to the list's children, and
								// each Mailbox child becomes one EmailAddress. The array is
								// assigned even when no Mailbox was found, so an empty list gives
								// a zero-length array rather than null.
								System.Xml.XmlReader subreader1 = reader.ReadSubtree();
								List<EmailAddress> items = new List<EmailAddress>();
								while (ReadChild(subreader1))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										if (subreader1.LocalName == "Mailbox") {
											emailAddressReader = EmailAddressReader.Create("Mailbox");
											items.Add(emailAddressReader.Read(subreader1.ReadSubtree()));
											SkipBeyondEnd(reader, "Mailbox");
										}
									}
									SkipUnknownElement(subreader1);
								}
								value.ToRecipients = items.ToArray();
								break;
							}
						case "CcRecipients":
							{
								// CcRecipients, BccRecipients and ReplyTo follow the ToRecipients
								// pattern. For example, three Mailbox children yield an array of
								// length 3 in document order.
								System.Xml.XmlReader subreader2 = reader.ReadSubtree();
								List<EmailAddress> items = new List<EmailAddress>();
								while (ReadChild(subreader2))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										if (subreader2.LocalName == "Mailbox") {
											emailAddressReader = EmailAddressReader.Create("Mailbox");
											items.Add(emailAddressReader.Read(subreader2.ReadSubtree()));
											SkipBeyondEnd(reader, "Mailbox");
										}
									}
									SkipUnknownElement(subreader2);
								}
								value.CcRecipients = items.ToArray();
								break;
							}
						case "BccRecipients":
							{
								System.Xml.XmlReader subreader3 = reader.ReadSubtree();
								List<EmailAddress> items = new List<EmailAddress>();
								while (ReadChild(subreader3))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										if (subreader3.LocalName == "Mailbox") {
											emailAddressReader = EmailAddressReader.Create("Mailbox");
											items.Add(emailAddressReader.Read(subreader3.ReadSubtree()));
											SkipBeyondEnd(reader, "Mailbox");
										}
									}
									SkipUnknownElement(subreader3);
								}
								value.BccRecipients = items.ToArray();
								break;
							}
						case "IsReadReceiptRequested":
							// A self-closing flag element has no text node, so both the field and
							// its Specified flag keep their previous values.
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							// Convert.ToBoolean accepts only true or false text, in any case. Text
							// such as 1 throws FormatException before the Specified flag is set.
							value.IsReadReceiptRequested = Convert.ToBoolean(partialvalue);
							value.IsReadReceiptRequestedSpecified = true; }
							break;
						case "IsDeliveryReceiptRequested":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							value.IsDeliveryReceiptRequested = Convert.ToBoolean(partialvalue);
							value.IsDeliveryReceiptRequestedSpecified = true; }
							break;
						case "ConversationIndex":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							// The index arrives as base64. For example, AQID decodes to the three
							// bytes 1, 2, 3, and malformed text throws FormatException. Byte array
							// and string fields have no Specified flag.
							value.ConversationIndex = Convert.FromBase64String(partialvalue);
							 }
							break;
						case "ConversationTopic":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							value.ConversationTopic = partialvalue;
							 }
							break;
						case "From":
							singleRecipientReader = SingleRecipientReader.Create("From");
							value.From = singleRecipientReader.Read(reader.ReadSubtree());
							SkipBeyondEnd(reader, "From");
							break;
						case "InternetMessageId":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							value.InternetMessageId = partialvalue;
							 }
							break;
						case "IsRead":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							// Each value-type field is paired with a Specified flag, because false
							// alone cannot show whether the element was present.
							value.IsRead = Convert.ToBoolean(partialvalue);
							value.IsReadSpecified = true; }
							break;
						case "IsResponseRequested":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							value.IsResponseRequested = Convert.ToBoolean(partialvalue);
							value.IsResponseRequestedSpecified = true; }
							break;
						case "References":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							value.References = partialvalue;
							 }
							break;
						case "ReplyTo":
							{
								System.Xml.XmlReader subreader4 = reader.ReadSubtree();
								List<EmailAddress> items = new List<EmailAddress>();
								while (ReadChild(subreader4))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										if (subreader4.LocalName == "Mailbox") {
											emailAddressReader = EmailAddressReader.Create("Mailbox");
											items.Add(emailAddressReader.Read(subreader4.ReadSubtree()));
											SkipBeyondEnd(reader, "Mailbox");
										}
									}
									SkipUnknownElement(subreader4);
								}
								value.ReplyTo = items.ToArray();
								break;
							}
						case "ReceivedBy":
							singleRecipientReader = SingleRecipientReader.Create("ReceivedBy");
							value.ReceivedBy = singleRecipientReader.Read(reader.ReadSubtree());
							SkipBeyondEnd(reader, "ReceivedBy");
							break;
						case "ReceivedRepresenting":
							singleRecipientReader = SingleRecipientReader.Create("ReceivedRepresenting");
							value.ReceivedRepresenting = singleRecipientReader.Read(reader.ReadSubtree());
							SkipBeyondEnd(reader, "ReceivedRepresenting");
							break;
						case "ApprovalRequestData":
							// Nested complex children are read by their own cached reader over a
							// subtree, and the main reader is then repositioned past the element
							// by name.
							approvalRequestDataReader = ApprovalRequestDataReader.Create("ApprovalRequestData");
							value.ApprovalRequestData = approvalRequestDataReader.Read(reader.ReadSubtree());
							SkipBeyondEnd(reader, "ApprovalRequestData");
							break;
						case "VotingInformation":
							votingInformationReader = VotingInformationReader.Create("VotingInformation");
							value.VotingInformation = votingInformationReader.Read(reader.ReadSubtree());
							SkipBeyondEnd(reader, "VotingInformation");
							break;
						case "ReminderMessageData":
							reminderMessageDataReader = ReminderMessageDataReader.Create("ReminderMessageData");
							value.ReminderMessageData = reminderMessageDataReader.Read(reader.ReadSubtree());
							SkipBeyondEnd(reader, "ReminderMessageData");
							break;
						default:
							// Every name not listed above goes to ItemReader with the same Message
							// object, including names no reader knows. This is how the inherited
							// item fields get filled.
							itemReader.Read(reader, value);
							break;
					}
				}
				// When SkipAfterElement is set, SkipUnknownElement runs on the current position
				// before HasNextElement decides whether the loop continues.
				if (SkipAfterElement)
				{
					SkipUnknownElement(reader);
				}
			}
			while (HasNextElement(reader));
		}
	}
	/// <summary>
	/// Unlike most readers here, this one derives from the non-generic base. Its Read is therefore
	/// a plain method that fills an existing ResponseObjectCore rather than an override. In this
	/// file it is called only as a link from ResponseObjectReader.
	/// </summary>
	internal class ResponseObjectCoreReader : XmlElementReader
	{
		private MessageReader messageReader;
		private ItemIdReader itemIdReader;
		
		public static ResponseObjectCoreReader Create(string elementName)
		{
			var reader = ReaderCache.GetByTypeName<ResponseObjectCoreReader>(elementName);
			if (reader == null)
			{
				reader = new ResponseObjectCoreReader(elementName);
				ReaderCache.Add(reader);
			}
			return reader;
		}
		
		public ResponseObjectCoreReader(string elementName) : base(elementName)
		{ messageReader = MessageReader.Create(null); }
		public void Read(System.Xml.XmlReader reader, ResponseObjectCore value)
		{
			if (IgnoreElement(reader))
				SkipUnknownElement(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// ReferenceItemId is the one field this level adds. Every other name falls
						// through to MessageReader, so a response object is parsed as a message
						// plus this id.
						case "ReferenceItemId":
							itemIdReader = ItemIdReader.Create("ReferenceItemId");
							value.ReferenceItemId = itemIdReader.Read(reader.ReadSubtree());
							SkipBeyondEnd(reader, "ReferenceItemId");
							break;
						default:
							messageReader.Read(reader, value);
							break;
					}
				}
				if (SkipAfterElement)
				{
					SkipUnknownElement(reader);
				}
			}
			while (HasNextElement(reader));
		}
	}
	internal class ResponseObjectReader : XmlElementReader
	{
		private ResponseObjectCoreReader responseObjectCoreReader;
		
		public static ResponseObjectReader Create(string elementName)
		{
			var reader = ReaderCache.GetByTypeName<ResponseObjectReader>(elementName);
			if (reader == null)
			{
				reader = new ResponseObjectReader(elementName);
				ReaderCache.Add(reader);
			}
			return reader;
		}
		
		public ResponseObjectReader(string elementName) : base(elementName)
		{ responseObjectCoreReader = ResponseObjectCoreReader.Create(null); }
		public void Read(System.Xml.XmlReader reader, ResponseObject value)
		{
			if (IgnoreElement(reader))
				SkipUnknownElement(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ObjectName":
							// The outer check also admits attribute nodes. On an attribute node,
							// ReadContentAsString returns the attribute's value.
							value.ObjectName = reader.ReadContentAsString();
							break;
						default:
							responseObjectCoreReader.Read(reader, value);
							break;
					}
				}
				if (SkipAfterElement)
				{
					SkipUnknownElement(reader);
				}
			}
			while (HasNextElement(reader));
		}
	}
	/// <summary>
	/// This reader adds no fields: its switch has only a default, so every element goes straight to
	/// ResponseObjectReader. It gives that non-generic link a typed
	/// XmlElementReader&lt;WellKnownResponseObject&gt; entry.
	/// </summary>
	internal class WellKnownResponseObjectReader : XmlElementReader<WellKnownResponseObject>
	{
		private ResponseObjectReader responseObjectReader;
		
		public static WellKnownResponseObjectReader Create(string elementName)
		{
			var reader = ReaderCache.GetByTypeName<WellKnownResponseObjectReader>(elementName);
			if (reader == null)
			{
				reader = new WellKnownResponseObjectReader(elementName);
				ReaderCache.Add(reader);
			}
			return reader;
		}
		
		public WellKnownResponseObjectReader(string elementName) : base(elementName)
		{ responseObjectReader = ResponseObjectReader.Create(null); }
		public override void Read(System.Xml.XmlReader reader, WellKnownResponseObject value)
		{
			if (IgnoreElement(reader))
				SkipUnknownElement(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						default:
							responseObjectReader.Read(reader, value);
							break;
					}
				}
				if (SkipAfterElement)
				{
					SkipUnknownElement(reader);
				}
			}
			while (HasNextElement(reader));
		}
	}
	internal class MeetingRegistrationResponseObjectReader : XmlElementReader<MeetingRegistrationResponseObject>
	{
		private WellKnownResponseObjectReader wellKnownResponseObjectReader;
		
		public static MeetingRegistrationResponseObjectReader Create(string elementName)
		{
			var reader = ReaderCache.GetByTypeName<MeetingRegistrationResponseObjectReader>(elementName);
			if (reader == null)
			{
				reader = new MeetingRegistrationResponseObjectReader(elementName);
				ReaderCache.Add(reader);
			}
			return reader;
		}
		
		public MeetingRegistrationResponseObjectReader(string elementName) : base(elementName)
		{ wellKnownResponseObjectReader = WellKnownResponseObjectReader.Create(null); }
		public override void Read(System.Xml.XmlReader reader, MeetingRegistrationResponseObject value)
		{
			if (IgnoreElement(reader))
				SkipUnknownElement(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ProposedStart":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							// XmlConvert.ToDateTime uses the XML schema date rules; a value
							// that cannot be parsed throws FormatException and leaves
							// ProposedStartSpecified false.
							value.ProposedStart = XmlConvert.ToDateTime(
								partialvalue, XmlDateTimeSerializationMode.RoundtripKind);
							value.ProposedStartSpecified = true; }
							break;
						case "ProposedEnd":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{ String partialvalue = reader.Value;
							// This is parsed the same way as ProposedStart. With RoundtripKind, a
							// value ending in Z keeps DateTimeKind.Utc, a value with an offset
							// such as +02:00 is converted to local time, and a value with neither
							// stays Unspecified.
							value.ProposedEnd = XmlConvert.ToDateTime(
								partialvalue, XmlDateTimeSerializationMode.RoundtripKind);
							value.ProposedEndSpecified = true; }
							break;
						default:
							wellKnownResponseObjectReader.Read(reader, value);
							break;
					}
				}
				if (SkipAfterElement)
				{
					SkipUnknownElement(reader);
				}
			}
			while (HasNextElement(reader));
		}
	}
	/// <summary>
	/// This is the top of the chain: its switch has only a default, so a meeting response item is
	/// read entirely by the readers below it.
	/// </summary>
	internal class MeetingResponseItemReader : XmlElementReader<MeetingResponseItem>
	{
		private MeetingRegistrationResponseObjectReader meetingRegistrationResponseObjectReader;
		
		public static MeetingResponseItemReader Create(string elementName)
		{
			var reader = ReaderCache.GetByTypeName<MeetingResponseItemReader>(elementName);
			if (reader == null)
			{
				reader = new MeetingResponseItemReader(elementName);
				ReaderCache.Add(reader);
			}
			return reader;
		}
		
		public MeetingResponseItemReader(string elementName) : base(elementName)
		{ meetingRegistrationResponseObjectReader = MeetingRegistrationResponseObjectReader.Create(null); }
		public override void Read(System.Xml.XmlReader reader, MeetingResponseItem value)
		{
			if (IgnoreElement(reader))
				SkipUnknownElement(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						default:
							meetingRegistrationResponseObjectReader.Read(reader, value);
							break;
					}
				}
				if (SkipAfterElement)
				{
					SkipUnknownElement(reader);
				}
			}
			while (HasNextElement(reader));
		}
	}
}
