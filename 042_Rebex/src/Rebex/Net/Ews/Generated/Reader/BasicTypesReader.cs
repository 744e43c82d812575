/*
 * Turns message XML into a MessageCore and reference-item XML into a ReferenceItem. Each reader
 * walks sibling nodes in a do/while loop and dispatches on each node's local name. Scalar children
 * are converted from their text. Recipient lists and other nested children go to readers fetched
 * from ReaderCache, which are fed a subtree reader. Any other name goes to the reader of the base
 * type with the same object, so ReferenceItemReader falls back to MessageReader, which falls back
 * to ItemReader, and several readers fill one object from one XmlReader position.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Net.Ews.Generated;
using Rebex.Net.Ews.Serialization;

namespace Rebex.Net.Ews.Generated.Reader {
  /// <summary>
  /// Names matched here shadow the item reader: a child such as IsRead is handled only in this
  /// switch and never reaches ItemReader.
  /// </summary>
  internal class MessageReader : ReaderBase<MessageCore> {
    /// <summary>
    /// Reader for the base item fields, created once in the constructor with a null local name; it
    /// is called with the message's own reader and object, not with a subtree.
    /// </summary>
    private ItemReader m_item_reader;
    /// <summary>
    /// Reassigned in the Sender, From, ReceivedBy and ReceivedRepresenting cases with a reader
    /// cached under that element name, so it holds whichever was fetched last; the fields below are
    /// likewise set only when their element is met.
    /// </summary>
    private SingleRecipientReader m_single_recipient_reader;
    private EmailAddressReader m_email_address_reader;
    private ApprovalRequestDataReader m_approval_request_data_reader;
    private VotingInformationReader m_voting_information_reader;
    private ReminderMessageDataReader m_reminder_message_data_reader;
    /// <summary>
    /// Asks ReaderCache for a reader under this local name and, when it returns null, builds one
    /// and registers it so later lookups can return it instead of building another.
    /// </summary>
    public static MessageReader GetInstance(string localName) {
      MessageReader retReader = ReaderCache.GetReader<MessageReader>(localName);
      if (retReader == null) {
        retReader = new MessageReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public MessageReader(string localName) : base(localName) {
      m_item_reader = ItemReader.GetInstance(null);
    }
    public override void ReadFrom(XmlReader reader, MessageCore item) {
      // When ShouldRead returns true the reader is advanced once; the do/while then handles the
      // current node before calling MoveToNextElement, so the node it starts on is processed too.
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          switch(reader.LocalName) {
            case "Sender": {
              m_single_recipient_reader = SingleRecipientReader.GetInstance("Sender");
              // ReadSubtree bounds the recipient reader to the Sender element and its descendants,
              // so it cannot consume the message's following siblings.
              item.Sender = m_single_recipient_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "Sender");
              break;
            }
            case "ToRecipients": {
              // Collects every Mailbox child in document order: the subtree reader is stepped with
              // SkipUntil and Read, each Mailbox is read through its own subtree, and children
              // with other names add nothing.
              XmlReader innerReader1 = reader.ReadSubtree();
              List<EmbeddedMailbox> aggregateItemHolder2 = new List<EmbeddedMailbox>();
              while(SkipUntil(innerReader1)) {
                if (reader.NodeType == XmlNodeType.Element) {
                  string expectedLocalName4 = innerReader1.LocalName;
                  switch(expectedLocalName4) {
                    case "Mailbox": {
                      m_email_address_reader = EmailAddressReader.GetInstance("Mailbox");
                      aggregateItemHolder2.Add(m_email_address_reader.ReadFrom(innerReader1.ReadSubtree()));
                      DeserializeParentElement(reader, "Mailbox");
                      break;
                    }
                  }
                }
                Read(innerReader1);
              }
              // Assigned whenever ToRecipients is met, even with no Mailbox children, giving a
              // zero-length array rather than leaving the property unset; two Mailbox children
              // give a two-element array in their order.
              item.ToRecipients = aggregateItemHolder2.ToArray();
              break;
            }
            // CcRecipients, BccRecipients and ReplyTo follow the same collection steps as
            // ToRecipients, each writing its own array.
            case "CcRecipients": {
              XmlReader innerReader5 = reader.ReadSubtree();
              List<EmbeddedMailbox> aggregateItemHolder6 = new List<EmbeddedMailbox>();
              while(SkipUntil(innerReader5)) {
                if (reader.NodeType == XmlNodeType.Element) {
                  string expectedLocalName8 = innerReader5.LocalName;
                  switch(expectedLocalName8) {
                    case "Mailbox": {
                      m_email_address_reader = EmailAddressReader.GetInstance("Mailbox");
                      aggregateItemHolder6.Add(m_email_address_reader.ReadFrom(innerReader5.ReadSubtree()));
                      DeserializeParentElement(reader, "Mailbox");
                      break;
                    }
                  }
                }
                Read(innerReader5);
              }
              item.CcRecipients = aggregateItemHolder6.ToArray();
              break;
            }
            case "BccRecipients": {
              XmlReader innerReader9 = reader.ReadSubtree();
              List<EmbeddedMailbox> aggregateItemHolder10 = new List<EmbeddedMailbox>();
              while(SkipUntil(innerReader9)) {
                if (reader.NodeType == XmlNodeType.Element) {
                  string expectedLocalName12 = innerReader9.LocalName;
                  switch(expectedLocalName12) {
                    case "Mailbox": {
                      m_email_address_reader = EmailAddressReader.GetInstance("Mailbox");
                      aggregateItemHolder10.Add(m_email_address_reader.ReadFrom(innerReader9.ReadSubtree()));
                      DeserializeParentElement(reader, "Mailbox");
                      break;
                    }
                  }
                }
                Read(innerReader9);
              }
              item.BccRecipients = aggregateItemHolder10.ToArray();
              break;
            }
            case "IsReadReceiptRequested": {
              // A self-closing element such as <IsReadReceiptRequested/> has no text child, so the
              // case exits before reading and neither the value nor its Has flag is set.
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText13 = reader.Value;
              // Convert.ToBoolean accepts "true" or "false" in any letter case, ignoring
              // surrounding whitespace; other text such as "1" throws FormatException before the
              // Has flag below is reached.
              item.IsReadReceiptRequested = Convert.ToBoolean(serializedText13);
              // The flag records that the value came from the XML, since a bool cannot be null:
              // <IsReadReceiptRequested>false</IsReadReceiptRequested> gives false with the flag
              // true.
              item.HasIsReadReceiptRequested = true;
              break;
            }
            case "IsDeliveryReceiptRequested": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText15 = reader.Value;
              item.IsDeliveryReceiptRequested = Convert.ToBoolean(serializedText15);
              item.HasIsDeliveryReceiptRequested = true;
              break;
            }
            case "ConversationIndex": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText17 = reader.Value;
              // Decodes the Base64 text into a new byte array, e.g. "AQID" yields {1, 2, 3}; text
              // that is not valid Base64 throws FormatException.
              item.ConversationIndex = Convert.FromBase64String(serializedText17);
              break;
            }
            case "ConversationTopic": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText19 = reader.Value;
              // ConversationTopic, InternetMessageId and References store the text as is, with no
              // Has flag, so an absent or self-closing element leaves the property unchanged.
              item.ConversationTopic = serializedText19;
              break;
            }
            case "From": {
              m_single_recipient_reader = SingleRecipientReader.GetInstance("From");
              item.From = m_single_recipient_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "From");
              break;
            }
            case "InternetMessageId": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText20 = reader.Value;
              item.InternetMessageId = serializedText20;
              break;
            }
            case "IsRead": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText21 = reader.Value;
              item.IsRead = Convert.ToBoolean(serializedText21);
              item.HasIsRead = true;
              break;
            }
            case "IsResponseRequested": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText23 = reader.Value;
              item.IsResponseRequested = Convert.ToBoolean(serializedText23);
              item.HasIsResponseRequested = true;
              break;
            }
            case "References": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText25 = reader.Value;
              item.References = serializedText25;
              break;
            }
            case "ReplyTo": {
              XmlReader innerReader27 = reader.ReadSubtree();
              List<EmbeddedMailbox> aggregateItemHolder28 = new List<EmbeddedMailbox>();
              while(SkipUntil(innerReader27)) {
                if (reader.NodeType == XmlNodeType.Element) {
                  string expectedLocalName30 = innerReader27.LocalName;
                  switch(expectedLocalName30) {
                    case "Mailbox": {
                      m_email_address_reader = EmailAddressReader.GetInstance("Mailbox");
                      aggregateItemHolder28.Add(m_email_address_reader.ReadFrom(innerReader27.ReadSubtree()));
                      DeserializeParentElement(reader, "Mailbox");
                      break;
                    }
                  }
                }
                Read(innerReader27);
              }
              item.ReplyTo = aggregateItemHolder28.ToArray();
              break;
            }
            case "ReceivedBy": {
              m_single_recipient_reader = SingleRecipientReader.GetInstance("ReceivedBy");
              item.ReceivedBy = m_single_recipient_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "ReceivedBy");
              break;
            }
            case "ReceivedRepresenting": {
              m_single_recipient_reader = SingleRecipientReader.GetInstance("ReceivedRepresenting");
              item.ReceivedRepresenting = m_single_recipient_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "ReceivedRepresenting");
              break;
            }
            case "ApprovalRequestData": {
              m_approval_request_data_reader = ApprovalRequestDataReader.GetInstance("ApprovalRequestData");
              item.ApprovalRequestData = m_approval_request_data_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "ApprovalRequestData");
              break;
            }
            case "VotingInformation": {
              m_voting_information_reader = VotingInformationReader.GetInstance("VotingInformation");
              item.VotingInformation = m_voting_information_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "VotingInformation");
              break;
            }
            case "ReminderMessageData": {
              m_reminder_message_data_reader = ReminderMessageDataReader.GetInstance("ReminderMessageData");
              item.ReminderMessageData = m_reminder_message_data_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "ReminderMessageData");
              break;
            }
            default: {
              // Any other name is read by the item reader into this same object at the message
              // reader's current position.
              m_item_reader.ReadFrom(reader, item);
              break;
            }
          }
        }
        // IsComplexType, from ReaderBase, decides whether the reader steps one more node before
        // MoveToNextElement looks for the next sibling.
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
  /// <summary>
  /// Reads only ReferenceItemId itself; every other name goes to a MessageReader, so a reference
  /// item also picks up all message and item fields.
  /// </summary>
  internal class ReferenceItemReader : ReaderBase {
    private MessageReader m_message_reader;
    private ItemIdReader m_item_id_reader;
    public static ReferenceItemReader GetInstance(string localName) {
      ReferenceItemReader retReader = ReaderCache.GetReader<ReferenceItemReader>(localName);
      if (retReader == null) {
        retReader = new ReferenceItemReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public ReferenceItemReader(string localName) : base(localName) {
      // The message reader's own constructor fetches the item reader, completing the three-level
      // fallback chain.
      m_message_reader = MessageReader.GetInstance(null);
    }
    public void ReadFrom(XmlReader reader, ReferenceItem item) {
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string expectedLocalName31 = reader.LocalName;
          switch(expectedLocalName31) {
            case "ReferenceItemId": {
              m_item_id_reader = ItemIdReader.GetInstance("ReferenceItemId");
              item.ReferenceItemId = m_item_id_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "ReferenceItemId");
              break;
            }
            default: {
              m_message_reader.ReadFrom(reader, item);
              break;
            }
          }
        }
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
}
