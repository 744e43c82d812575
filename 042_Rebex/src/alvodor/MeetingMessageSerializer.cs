/*
 * Fills a meeting message object (vjnlb) from XML. Meeting-specific names are handled here, and
 * every other name is passed to a base serializer obtained from xrjgb.okbkm, so one pass over the
 * element fills both the meeting fields and the inherited fields. Boolean, date and enum values
 * are converted, and each is paired with a flag set to true when a value was read. The associated
 * calendar item id is a nested structure parsed from a subtree reader.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Generated from complex type 
	/// MeetingMessageType
	/// </summary>
	internal class MeetingMessageSerializer : loqhh<vjnlb>
	{
		/// <summary>
		/// Built once in the constructor. MeetingRequestMessageSerializer uses this class as its
		/// own base, which gives the chain request, then meeting message, then xrjgb.
		/// </summary>
		private xrjgb baseSerializer;

		private eeeik associatedItemIdSerializer;

		public static MeetingMessageSerializer GetInstance(string elementName)
		{
			MeetingMessageSerializer serializer = nddso.peips<MeetingMessageSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new MeetingMessageSerializer(elementName);
				nddso.qovip(serializer);
			}
			return serializer;
		}

		public MeetingMessageSerializer(string elementName) : base(elementName)
		{
			baseSerializer = xrjgb.okbkm(null);
		}

		public override void uyzam(XmlReader reader, vjnlb message)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "AssociatedCalendarItemId":
						// vccpr parses the id from a subtree reader confined to this element;
						// uugem then runs on the outer reader with the same element name.
						associatedItemIdSerializer = eeeik.vkrdm("AssociatedCalendarItemId");
						message.mbdeh = associatedItemIdSerializer.vccpr(reader.ReadSubtree());
						uugem(reader, "AssociatedCalendarItemId");
						break;
					case "IsDelegated":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string isDelegated = reader.Value;
							// An empty <IsDelegated/> leaves both wmypi and jcgew unchanged, so
							// jcgew is set only when a value was actually read; the other flags
							// below work the same way.
							message.wmypi = Convert.ToBoolean(isDelegated);
							message.jcgew = true;
						}
						break;
					case "IsOutOfDate":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string isOutOfDate = reader.Value;
							message.xpjen = Convert.ToBoolean(isOutOfDate);
							message.bfllt = true;
						}
						break;
					case "HasBeenProcessed":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string hasBeenProcessed = reader.Value;
							message.tmudh = Convert.ToBoolean(hasBeenProcessed);
							message.qrvwv = true;
						}
						break;
					case "ResponseType":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string responseType = reader.Value;
							message.fmiwj = xapge.smvbn(responseType);
							message.dsudu = true;
						}
						break;
					case "UID":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string uid = reader.Value;
							message.rjjwn = uid;
						}
						break;
					case "RecurrenceId":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string recurrenceId = reader.Value;
							// RecurrenceId and DateTimeStamp go through Convert.ToDateTime, so a
							// value ending in Z is returned as local time, and unparseable text
							// throws FormatException.
							message.zcrdy = Convert.ToDateTime(recurrenceId);
							message.umbwx = true;
						}
						break;
					case "DateTimeStamp":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string dateTimeStamp = reader.Value;
							message.pfasi = Convert.ToDateTime(dateTimeStamp);
							message.igchb = true;
						}
						break;
					case "IsOrganizer":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string isOrganizer = reader.Value;
							message.nxfkj = Convert.ToBoolean(isOrganizer);
							message.epcsf = true;
						}
						break;
					default:
						baseSerializer.uyzam(reader, message);
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}
}
