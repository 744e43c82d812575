/*
 * Reads a single recipient, whose only handled child is Mailbox, and a message body, whose
 * BodyType and IsTruncated values and text content land on one Body object.
 */
using System;
using System.Xml;
using Rebex.Net.Ews.Generated;
using Rebex.Net.Ews.Serialization;

namespace Rebex.Net.Ews.Generated.Reader {
  internal class SingleRecipientReader : ReaderBase<SingleRecipient> {
    private EmailAddressReader m_email_address_reader;
    public static SingleRecipientReader GetInstance(string localName) {
      SingleRecipientReader retReader = ReaderCache.GetReader<SingleRecipientReader>(localName);
      if (retReader == null) {
        retReader = new SingleRecipientReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public SingleRecipientReader(string localName) : base(localName) {
    }
    public override void ReadFrom(XmlReader reader, SingleRecipient item) {
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string expectedLocalName7462 = reader.LocalName;
          switch(expectedLocalName7462) {
            case "Mailbox": {
              m_email_address_reader = EmailAddressReader.GetInstance("Mailbox");
              // The mailbox is read from a subtree bounded to the Mailbox element; with no default
              // case, other child names are ignored and a recipient without a Mailbox keeps that
              // property unchanged.
              item.Mailbox = m_email_address_reader.ReadFrom(reader.ReadSubtree());
              DeserializeParentElement(reader, "Mailbox");
              break;
            }
          }
        }
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
  internal class BodyReader : ReaderBase<Body> {
    public static BodyReader GetInstance(string localName) {
      BodyReader retReader = ReaderCache.GetReader<BodyReader>(localName);
      if (retReader == null) {
        retReader = new BodyReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public BodyReader(string localName) : base(localName) {
    }
    public override void ReadFrom(XmlReader reader, Body item) {
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string expectedLocalName7470 = reader.LocalName;
          switch(expectedLocalName7470) {
            case "BodyType": {
              string serializedText7471 = reader.ReadContentAsString();
              item.BodyType = BodyTypeConverter.Deserialize(serializedText7471);
              break;
            }
            case "IsTruncated": {
              // ReadContentAsBoolean follows xs:boolean, so "true", "false", "1" and "0" are
              // accepted and other text throws; HasIsTruncated is set only after a successful
              // read.
              item.IsTruncated = reader.ReadContentAsBoolean();
              item.HasIsTruncated = true;
              break;
            }
          }
        }
        // Runs for every node the loop visits, not only after a matched case: whenever the current
        // node is text its value becomes the body content, so with several text nodes the last one
        // wins.
        if (reader.NodeType == XmlNodeType.Text) item.Value = reader.Value;
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
}
