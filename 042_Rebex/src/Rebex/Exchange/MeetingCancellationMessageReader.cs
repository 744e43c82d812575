/*
 * Fills a MeetingCancellationMessageType from XML by matching the names specific to a cancellation
 * and passing every other element or attribute to the meeting message reader, which writes into
 * the same object. That reader in turn falls back to the message reader, so one pass over the
 * siblings fills every level. Readers come from ReaderCache through GetInstance, keyed by type and
 * node name.
 */
using System;
using System.Xml;

using Rebex;
using Rebex.IO.Serialization;

namespace Rebex.Exchange
{
	/// <summary>
	/// Meeting cancellation message.
	/// </summary>
	internal class MeetingCancellationMessageReader : XmlReaderBase<MeetingCancellationMessageType>
	{
		MeetingMessageReader _meetingMessage;
		RecurrenceReader _recurrence;
		EnhancedLocationReader _enhancedLocation;

		public MeetingCancellationMessageReader(string nodeName) : base(nodeName)
		{
			// Fetched with a null node name, since it only ever works on this reader's current
			// position, from the default branch.
			_meetingMessage = MeetingMessageReader.GetInstance(null);
		}

		public static new MeetingCancellationMessageReader GetInstance(string nodeName)
		{
			MeetingCancellationMessageReader result = ReaderCache.GetCachedReader<MeetingCancellationMessageReader>(nodeName);
			if (result == null)
			{
				result = new MeetingCancellationMessageReader(nodeName);
				ReaderCache.Add(result);
			}
			return result;
		}

		public override void ParseXml(XmlReader reader, MeetingCancellationMessageType result)
		{
			if (IsMissingElementNamespace(reader))
				SkipNode(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// Start and End follow the date pattern: an empty element leaves the value
						// and its Specified flag untouched, and Convert.ToDateTime throws
						// FormatException on unreadable text.
						case "Start":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Start = System.Convert.ToDateTime(reader.Value);
							result.StartSpecified = true;
							break;
						case "End":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.End = System.Convert.ToDateTime(reader.Value);
							result.EndSpecified = true;
							break;
						case "Location":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Location = reader.Value;
							break;
						case "Recurrence":
							// The recurrence is parsed from its own subtree into a new object, and
							// CallSubtreeReader then runs on the outer reader with the Recurrence
							// name.
							_recurrence = RecurrenceReader.GetInstance("Recurrence");
							result.Recurrence = _recurrence.ParseXml(reader.ReadSubtree());
							CallSubtreeReader(reader, "Recurrence");
							break;
						case "CalendarItemType":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.CalendarItemType = reader.Value;
							break;
						case "EnhancedLocation":
							_enhancedLocation = EnhancedLocationReader.GetInstance("EnhancedLocation");
							result.EnhancedLocation = _enhancedLocation.ParseXml(reader.ReadSubtree());
							CallSubtreeReader(reader, "EnhancedLocation");
							break;
						// Unmatched names are passed on with the same XmlReader and the same
						// result object, viewed as a MeetingMessageType.
						default:
							// MeetingMessage data type
							_meetingMessage.ParseXml(reader, (MeetingMessageType)result);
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
