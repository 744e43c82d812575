/*
 * Reads response objects, meeting proposals and attachments through chains of readers. In each
 * chain a derived type handles its own names and passes the rest, with the same object, to the
 * reader of its base type. The response chain runs from MessageResponseShape to MeetingProposal,
 * WellKnownResponseObject, ResponseObject and then ReferenceItem. File, reference and
 * embedded-item attachments all fall back to AttachmentReader, which ends that chain and drops
 * names it does not know. Base readers are fetched from ReaderCache with a null local name in
 * constructors, while readers for nested elements are fetched by element name when met.
 */
using System;
using System.Xml;
using Rebex.Net.Ews.Generated;
using Rebex.Net.Ews.Serialization;

namespace Rebex.Net.Ews.Generated.Reader {
  /// <summary>
  /// Handles only ObjectName and sends every other name to the reference item reader, which reaches
  /// the message and item readers in turn; this ReadFrom is not an override.
  /// </summary>
  internal class ResponseObjectReader : ReaderBase {
    private ReferenceItemReader m_reference_item_reader;
    public static ResponseObjectReader GetInstance(string localName) {
      ResponseObjectReader retReader = ReaderCache.GetReader<ResponseObjectReader>(localName);
      if (retReader == null) {
        retReader = new ResponseObjectReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public ResponseObjectReader(string localName) : base(localName) {
      m_reference_item_reader = ReferenceItemReader.GetInstance(null);
    }
    public void ReadFrom(XmlReader reader, ResponseObject item) {
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string expectedLocalName415 = reader.LocalName;
          switch(expectedLocalName415) {
            case "ObjectName": {
              // ReadContentAsString returns the current node's content as text, which for an
              // attribute node is the attribute value; it is stored with no conversion.
              string serializedText416 = reader.ReadContentAsString();
              item.ObjectName = serializedText416;
              break;
            }
            default: {
              m_reference_item_reader.ReadFrom(reader, item);
              break;
            }
          }
        }
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
  /// <summary>
  /// Adds no names of its own: every element or attribute goes straight to the response object
  /// reader with the same object, so this type reads exactly what ResponseObjectReader reads.
  /// </summary>
  internal class WellKnownResponseObjectReader : ReaderBase<WellKnownResponseObject> {
    private ResponseObjectReader m_response_object_reader;
    public static WellKnownResponseObjectReader GetInstance(string localName) {
      WellKnownResponseObjectReader retReader = ReaderCache.GetReader<WellKnownResponseObjectReader>(localName);
      if (retReader == null) {
        retReader = new WellKnownResponseObjectReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public WellKnownResponseObjectReader(string localName) : base(localName) {
      m_response_object_reader = ResponseObjectReader.GetInstance(null);
    }
    public override void ReadFrom(XmlReader reader, WellKnownResponseObject item) {
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          _ = reader.LocalName;
          m_response_object_reader.ReadFrom(reader, item);
        }
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
  /// <summary>
  /// Adds ProposedStart and ProposedEnd on top of the well-known response object fields; any other
  /// name continues down the chain.
  /// </summary>
  internal class MeetingProposalReader : ReaderBase<MeetingProposal> {
    private WellKnownResponseObjectReader m_well_known_response_object_reader;
    public static MeetingProposalReader GetInstance(string localName) {
      MeetingProposalReader retReader = ReaderCache.GetReader<MeetingProposalReader>(localName);
      if (retReader == null) {
        retReader = new MeetingProposalReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public MeetingProposalReader(string localName) : base(localName) {
      m_well_known_response_object_reader = WellKnownResponseObjectReader.GetInstance(null);
    }
    public override void ReadFrom(XmlReader reader, MeetingProposal item) {
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string expectedLocalName369 = reader.LocalName;
          switch(expectedLocalName369) {
            case "ProposedStart": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              // Only the text child's value reaches the parser; with RoundtripKind, text with no
              // zone gives a DateTime of Kind Unspecified, and text outside the schema date format
              // throws FormatException.
              string serializedText370 = reader.Value;
              // XmlConvert.ToDateTime parses the XML schema form, so a Z suffix gives a UTC
              // value.
              item.ProposedStart = XmlConvert.ToDateTime(
                  serializedText370, XmlDateTimeSerializationMode.RoundtripKind);
              // Set only after a successful parse, so a self-closing or malformed ProposedStart
              // leaves the flag as it was.
              item.HasProposedStart = true;
              break;
            }
            case "ProposedEnd": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText372 = reader.Value;
              // Parsed with the same rules as ProposedStart and independently of it; the code does
              // not compare the two times.
              item.ProposedEnd = XmlConvert.ToDateTime(
                  serializedText372, XmlDateTimeSerializationMode.RoundtripKind);
              item.HasProposedEnd = true;
              break;
            }
            default: {
              m_well_known_response_object_reader.ReadFrom(reader, item);
              break;
            }
          }
        }
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
  /// <summary>
  /// Adds no names of its own and passes every element or attribute to the meeting proposal reader,
  /// so its object receives proposal, response, reference item, message and item fields.
  /// </summary>
  internal class MessageResponseShapeReader : ReaderBase<MessageResponseShape> {
    private MeetingProposalReader m_meeting_proposal_reader;
    public static MessageResponseShapeReader GetInstance(string localName) {
      MessageResponseShapeReader retReader = ReaderCache.GetReader<MessageResponseShapeReader>(localName);
      if (retReader == null) {
        retReader = new MessageResponseShapeReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public MessageResponseShapeReader(string localName) : base(localName) {
      m_meeting_proposal_reader = MeetingProposalReader.GetInstance(null);
    }
    public override void ReadFrom(XmlReader reader, MessageResponseShape item) {
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          _ = reader.LocalName;
          m_meeting_proposal_reader.ReadFrom(reader, item);
        }
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
  /// <summary>
  /// Reads the fields shared by all attachment kinds into an AttachmentTypeBase; the switch has no
  /// default, so unknown names are dropped here, where every attachment chain ends.
  /// </summary>
  internal class AttachmentReader : ReaderBase<AttachmentTypeBase> {
    private AttachmentIdReader m_attachment_id_reader;
    public static AttachmentReader GetInstance(string localName) {
      AttachmentReader retReader = ReaderCache.GetReader<AttachmentReader>(localName);
      if (retReader == null) {
        retReader = new AttachmentReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public AttachmentReader(string localName) : base(localName) {
    }
    public override void ReadFrom(XmlReader reader, AttachmentTypeBase item) {
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          switch(reader.LocalName) {
            case "AttachmentId": {
              // Fetched from the cache by element name only when an AttachmentId element appears;
              // the field holds the last one fetched.
              m_attachment_id_reader = AttachmentIdReader.GetInstance("AttachmentId");
              item.AttachmentId = m_attachment_id_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "AttachmentId");
              break;
            }
            case "Name": {
              // Name, ContentType, ContentId and ContentLocation copy the text child unchanged; a
              // self-closing element leaves the property as it was.
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText401 = reader.Value;
              item.Name = serializedText401;
              break;
            }
            case "ContentType": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText403 = reader.Value;
              item.ContentType = serializedText403;
              break;
            }
            case "ContentId": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText405 = reader.Value;
              item.ContentId = serializedText405;
              break;
            }
            case "ContentLocation": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText407 = reader.Value;
              item.ContentLocation = serializedText407;
              break;
            }
            case "Size": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText409 = reader.Value;
              // Convert.ToInt32 parses decimal text, e.g. "2048" gives 2048; other characters
              // throw FormatException and values above 2147483647 throw OverflowException, either
              // way before HasSize is set.
              item.Size = Convert.ToInt32(serializedText409);
              item.HasSize = true;
              break;
            }
            case "LastModifiedTime": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText411 = reader.Value;
              // Convert.ToDateTime parses with the current culture's date formats; text it cannot
              // parse throws FormatException before HasLastModifiedTime is set.
              item.LastModifiedTime = Convert.ToDateTime(serializedText411);
              item.HasLastModifiedTime = true;
              break;
            }
            case "IsInline": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText413 = reader.Value;
              item.IsInline = Convert.ToBoolean(serializedText413);
              item.HasIsInline = true;
              break;
            }
          }
        }
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
  /// <summary>
  /// Adds IsContactPhoto and Content to the common attachment fields; names it does not handle go
  /// to AttachmentReader.
  /// </summary>
  internal class FileAttachmentReader : ReaderBase<FileAttachment> {
    private AttachmentReader m_attachment_reader;
    public static FileAttachmentReader GetInstance(string localName) {
      FileAttachmentReader retReader = ReaderCache.GetReader<FileAttachmentReader>(localName);
      if (retReader == null) {
        retReader = new FileAttachmentReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public FileAttachmentReader(string localName) : base(localName) {
      m_attachment_reader = AttachmentReader.GetInstance(null);
    }
    public override void ReadFrom(XmlReader reader, FileAttachment item) {
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string expectedLocalName418 = reader.LocalName;
          switch(expectedLocalName418) {
            case "IsContactPhoto": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText419 = reader.Value;
              item.IsContactPhoto = Convert.ToBoolean(serializedText419);
              item.HasIsContactPhoto = true;
              break;
            }
            case "Content": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText421 = reader.Value;
              // The file body arrives as Base64 text and is decoded into bytes, e.g. "AAE=" gives
              // {0, 1}; a self-closing Content element leaves the property as it was.
              item.Content = Convert.FromBase64String(serializedText421);
              break;
            }
            default: {
              m_attachment_reader.ReadFrom(reader, item);
              break;
            }
          }
        }
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
  /// <summary>
  /// Adds only AttachLongPathName, stored as raw text, and sends everything else to
  /// AttachmentReader.
  /// </summary>
  internal class ReferenceAttachmentReader : ReaderBase<ReferenceAttachment> {
    private AttachmentReader m_attachment_reader;
    public static ReferenceAttachmentReader GetInstance(string localName) {
      ReferenceAttachmentReader retReader = ReaderCache.GetReader<ReferenceAttachmentReader>(localName);
      if (retReader == null) {
        retReader = new ReferenceAttachmentReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public ReferenceAttachmentReader(string localName) : base(localName) {
      m_attachment_reader = AttachmentReader.GetInstance(null);
    }
    public override void ReadFrom(XmlReader reader, ReferenceAttachment item) {
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string expectedLocalName422 = reader.LocalName;
          switch(expectedLocalName422) {
            case "AttachLongPathName": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText423 = reader.Value;
              item.AttachLongPathName = serializedText423;
              break;
            }
            default: {
              m_attachment_reader.ReadFrom(reader, item);
              break;
            }
          }
        }
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
  /// <summary>
  /// Reads an attachment that embeds a whole item: each recognised element name picks the reader
  /// for that item kind, and all of them write the same Item property, so if more than one appears
  /// the last one read wins.
  /// </summary>
  internal class ItemAttachmentReader : ReaderBase<ItemAttachment> {
    private AttachmentReader m_attachment_reader;
    private MeetingRequestMessageReader m_meeting_request_message_reader;
    private TaskReader m_task_reader;
    private MeetingResponseMessageReader m_meeting_response_message_reader;
    private MeetingMessageReader m_meeting_message_reader;
    private ItemReader m_item_reader;
    private PostItemReader m_post_item_reader;
    private MessageReader m_message_reader;
    private ContactReader m_contact_reader;
    private CalendarItemReader m_calendar_item_reader;
    private MeetingCancellationMessageReader m_meeting_cancellation_message_reader;
    public static ItemAttachmentReader GetInstance(string localName) {
      ItemAttachmentReader retReader = ReaderCache.GetReader<ItemAttachmentReader>(localName);
      if (retReader == null) {
        retReader = new ItemAttachmentReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public ItemAttachmentReader(string localName) : base(localName) {
      // Only the base attachment reader is set up front; the ten item readers are fetched from the
      // cache by element name inside their cases.
      m_attachment_reader = AttachmentReader.GetInstance(null);
    }
    public override void ReadFrom(XmlReader reader, ItemAttachment item) {
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string expectedLocalName424 = reader.LocalName;
          switch(expectedLocalName424) {
            case "MeetingRequest": {
              m_meeting_request_message_reader = MeetingRequestMessageReader.GetInstance("MeetingRequest");
              item.Item = m_meeting_request_message_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "MeetingRequest");
              break;
            }
            case "Task": {
              m_task_reader = TaskReader.GetInstance("Task");
              item.Item = m_task_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "Task");
              break;
            }
            case "MeetingResponse": {
              m_meeting_response_message_reader = MeetingResponseMessageReader.GetInstance("MeetingResponse");
              item.Item = m_meeting_response_message_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "MeetingResponse");
              break;
            }
            case "MeetingMessage": {
              m_meeting_message_reader = MeetingMessageReader.GetInstance("MeetingMessage");
              item.Item = m_meeting_message_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "MeetingMessage");
              break;
            }
            case "Item": {
              m_item_reader = ItemReader.GetInstance("Item");
              item.Item = m_item_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "Item");
              break;
            }
            case "PostItem": {
              m_post_item_reader = PostItemReader.GetInstance("PostItem");
              item.Item = m_post_item_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "PostItem");
              break;
            }
            case "Message": {
              m_message_reader = MessageReader.GetInstance("Message");
              item.Item = m_message_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "Message");
              break;
            }
            case "Contact": {
              m_contact_reader = ContactReader.GetInstance("Contact");
              item.Item = m_contact_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "Contact");
              break;
            }
            case "CalendarItem": {
              m_calendar_item_reader = CalendarItemReader.GetInstance("CalendarItem");
              item.Item = m_calendar_item_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "CalendarItem");
              break;
            }
            case "MeetingCancellation": {
              m_meeting_cancellation_message_reader = MeetingCancellationMessageReader.GetInstance("MeetingCancellation");
              item.Item = m_meeting_cancellation_message_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "MeetingCancellation");
              break;
            }
            default: {
              // Names that select no item kind, such as Name or Size, are read by AttachmentReader
              // into the same object.
              m_attachment_reader.ReadFrom(reader, item);
              break;
            }
          }
        }
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
}
