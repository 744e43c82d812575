/*
 * Reads four nested parts of a message: approval request data, voting information with its list of
 * options, single voting options and reminder data. Each reader dispatches on local name with no
 * default case, so names it does not list leave the object unchanged. Scalar text is converted per
 * field, and each value-type field has a Has flag beside it that is set only after its conversion
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Net.Ews.Generated;
using Rebex.Net.Ews.Serialization;

namespace Rebex.Net.Ews.Generated.Reader {
  internal class ApprovalRequestDataReader : ReaderBase<ApprovalRequestData> {
    public static ApprovalRequestDataReader GetInstance(string localName) {
      ApprovalRequestDataReader retReader = ReaderCache.GetReader<ApprovalRequestDataReader>(localName);
      if (retReader == null) {
        retReader = new ApprovalRequestDataReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public ApprovalRequestDataReader(string localName) : base(localName) {
    }
    public override void ReadFrom(XmlReader reader, ApprovalRequestData item) {
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string expectedLocalName7396 = reader.LocalName;
          switch(expectedLocalName7396) {
            case "IsUndecidedApprovalRequest": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText7397 = reader.Value;
              item.IsUndecidedApprovalRequest = Convert.ToBoolean(serializedText7397);
              item.HasIsUndecidedApprovalRequest = true;
              break;
            }
            case "ApprovalDecision": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText7399 = reader.Value;
              // Kept as the parsed number with no mapping to named values; e.g. "1" gives 1 with
              // HasApprovalDecision true, while non-numeric text throws FormatException.
              item.ApprovalDecision = Convert.ToInt32(serializedText7399);
              item.HasApprovalDecision = true;
              break;
            }
            case "ApprovalDecisionMaker": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText7401 = reader.Value;
              item.ApprovalDecisionMaker = serializedText7401;
              break;
            }
            case "ApprovalDecisionTime": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText7403 = reader.Value;
              // Parsed with XML schema date rules in round-trip mode, the same way as
              // ProposedStart; malformed text throws FormatException and leaves
              // HasApprovalDecisionTime unset.
              item.ApprovalDecisionTime = XmlConvert.ToDateTime(
                  serializedText7403, XmlDateTimeSerializationMode.RoundtripKind);
              item.HasApprovalDecisionTime = true;
              break;
            }
          }
        }
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
  /// <summary>
  /// Reads the voting options offered and the chosen response; the options come as a UserOptions
  /// element wrapping VotingOptionData children.
  /// </summary>
  internal class VotingInformationReader : ReaderBase<VotingInformation> {
    private VotingOptionDataReader m_voting_option_data_reader;
    public static VotingInformationReader GetInstance(string localName) {
      VotingInformationReader retReader = ReaderCache.GetReader<VotingInformationReader>(localName);
      if (retReader == null) {
        retReader = new VotingInformationReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public VotingInformationReader(string localName) : base(localName) {
    }
    public override void ReadFrom(XmlReader reader, VotingInformation item) {
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string expectedLocalName7404 = reader.LocalName;
          switch(expectedLocalName7404) {
            case "UserOptions": {
              // Gathers each VotingOptionData child through its own subtree into a list; children
              // with other names add nothing.
              XmlReader innerReader7405 = reader.ReadSubtree();
              List<VotingOptionData> aggregateItemHolder7406 = new List<VotingOptionData>();
              while(SkipUntil(innerReader7405)) {
                if (reader.NodeType == XmlNodeType.Element) {
                  string expectedLocalName7407 = innerReader7405.LocalName;
                  switch(expectedLocalName7407) {
                    case "VotingOptionData": {
                      m_voting_option_data_reader = VotingOptionDataReader.GetInstance("VotingOptionData");
                      aggregateItemHolder7406.Add(m_voting_option_data_reader.ReadFrom(innerReader7405.ReadSubtree()));
                      DeserializeParentElement(reader, "VotingOptionData");
                      break;
                    }
                  }
                }
                Read(innerReader7405);
              }
              // Assigned even when no option child was found, giving an empty array; three options
              // give a three-element array in document order.
              item.UserOptions = aggregateItemHolder7406.ToArray();
              break;
            }
            case "VotingResponse": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText7409 = reader.Value;
              item.VotingResponse = serializedText7409;
              break;
            }
          }
        }
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
  /// <summary>
  /// DisplayName is stored as raw text; SendPrompt goes through SendPromptType.Parse, and
  /// HasSendPrompt is set only if that call returns without throwing.
  /// </summary>
  internal class VotingOptionDataReader : ReaderBase<VotingOptionData> {
    public static VotingOptionDataReader GetInstance(string localName) {
      VotingOptionDataReader retReader = ReaderCache.GetReader<VotingOptionDataReader>(localName);
      if (retReader == null) {
        retReader = new VotingOptionDataReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public VotingOptionDataReader(string localName) : base(localName) {
    }
    public override void ReadFrom(XmlReader reader, VotingOptionData item) {
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string expectedLocalName7410 = reader.LocalName;
          switch(expectedLocalName7410) {
            case "DisplayName": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText7411 = reader.Value;
              item.DisplayName = serializedText7411;
              break;
            }
            case "SendPrompt": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText7413 = reader.Value;
              item.SendPrompt = SendPromptType.Parse(serializedText7413);
              item.HasSendPrompt = true;
              break;
            }
          }
        }
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
  /// <summary>
  /// Reminder text and location are stored as they are; the two times are parsed with
  /// Convert.ToDateTime, which uses the current culture's date formats.
  /// </summary>
  internal class ReminderMessageDataReader : ReaderBase<ReminderMessageData> {
    public static ReminderMessageDataReader GetInstance(string localName) {
      ReminderMessageDataReader retReader = ReaderCache.GetReader<ReminderMessageDataReader>(localName);
      if (retReader == null) {
        retReader = new ReminderMessageDataReader(localName);
        ReaderCache.AddReader(retReader);
      }
      return retReader;
    }
    public ReminderMessageDataReader(string localName) : base(localName) {
    }
    public override void ReadFrom(XmlReader reader, ReminderMessageData item) {
      if (ShouldRead(reader)) Read(reader);
      do {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string expectedLocalName7414 = reader.LocalName;
          switch(expectedLocalName7414) {
            case "ReminderText": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText7415 = reader.Value;
              item.ReminderText = serializedText7415;
              break;
            }
            case "Location": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText7417 = reader.Value;
              item.Location = serializedText7417;
              break;
            }
            case "StartTime": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText7419 = reader.Value;
              // StartTime and EndTime are parsed separately and never checked against each other;
              // HasStartTime is set only after a successful parse.
              item.StartTime = Convert.ToDateTime(serializedText7419);
              item.HasStartTime = true;
              break;
            }
            case "EndTime": {
              if (reader.IsEmptyElement) break;
              reader.Read();
              string serializedText7421 = reader.Value;
              item.EndTime = Convert.ToDateTime(serializedText7421);
              item.HasEndTime = true;
              break;
            }
          }
        }
        if (IsComplexType) Read(reader);
      } while(MoveToNextElement(reader));
    }
  }
}
