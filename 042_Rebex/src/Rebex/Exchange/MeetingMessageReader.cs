/*
 * Fills the meeting-specific fields of a MeetingMessageType and passes any other element or
 * attribute to the message reader, which writes into the same object.
 * MeetingCancellationMessageReader also uses this reader as its fallback, handing over its current
 * reader position. Booleans, dates and the response type set their Specified flag only after a
 * value has been parsed, so an empty element leaves the flag false.
 */
using System;
using System.Xml;

using Rebex;
using Rebex.IO.Serialization;

namespace Rebex.Exchange
{
	/// <summary>
	/// Meeting message.
	/// </summary>
	internal class MeetingMessageReader : XmlReaderBase<MeetingMessageType>
	{
		MessageReader _message;
		ItemIdReader _itemId;

		public MeetingMessageReader(string nodeName) : base(nodeName)
		{
			// Fetched once with a null node name, since it is only called on the current position
			// from the default branch.
			_message = MessageReader.GetInstance(null);
		}

		public static new MeetingMessageReader GetInstance(string nodeName)
		{
			MeetingMessageReader result = ReaderCache.GetCachedReader<MeetingMessageReader>(nodeName);
			if (result == null)
			{
				result = new MeetingMessageReader(nodeName);
				ReaderCache.Add(result);
			}
			return result;
		}

		public override void ParseXml(XmlReader reader, MeetingMessageType result)
		{
			if (IsMissingElementNamespace(reader))
				SkipNode(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// The associated item id is parsed from its own subtree by the
						// ItemIdReader keyed by this name, then CallSubtreeReader runs on the
						// outer reader.
						case "AssociatedCalendarItemId":
							_itemId = ItemIdReader.GetInstance("AssociatedCalendarItemId");
							result.AssociatedCalendarItemId = _itemId.ParseXml(reader.ReadSubtree());
							CallSubtreeReader(reader, "AssociatedCalendarItemId");
							break;
						case "IsDelegated":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							// Convert.ToBoolean accepts only "true" or "false" in any letter case;
							// other text throws FormatException before IsDelegatedSpecified is
							// set.
							result.IsDelegated = System.Convert.ToBoolean(reader.Value);
							result.IsDelegatedSpecified = true;
							break;
						case "IsOutOfDate":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.IsOutOfDate = System.Convert.ToBoolean(reader.Value);
							result.IsOutOfDateSpecified = true;
							break;
						case "HasBeenProcessed":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.HasBeenProcessed = System.Convert.ToBoolean(reader.Value);
							result.HasBeenProcessedSpecified = true;
							break;
						case "ResponseType":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.ResponseType = ResponseTypeTypeEnumConverter.Parse(reader.Value);
							result.ResponseTypeSpecified = true;
							break;
						case "UID":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.UID = reader.Value;
							break;
						case "RecurrenceId":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							// Convert.ToDateTime parses with the current culture; text it cannot
							// read throws FormatException and RecurrenceIdSpecified stays false.
							result.RecurrenceId = System.Convert.ToDateTime(reader.Value);
							result.RecurrenceIdSpecified = true;
							break;
						case "DateTimeStamp":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.DateTimeStamp = System.Convert.ToDateTime(reader.Value);
							result.DateTimeStampSpecified = true;
							break;
						case "IsOrganizer":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.IsOrganizer = System.Convert.ToBoolean(reader.Value);
							result.IsOrganizerSpecified = true;
							break;
						// Unmatched names go to the message reader with the same XmlReader and the
						// same result object, viewed as a MessageType.
						default:
							// Message data type
							_message.ParseXml(reader, (MessageType)result);
							break;
					}
				}
				if (YieldReturnMode)
					SkipNode(reader);
			}
			while (GotoNextSibling(reader));
		}
	}
}
