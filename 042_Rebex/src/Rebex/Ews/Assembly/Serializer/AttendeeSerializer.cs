/*
 * Reads an attendee element into an rnkug item. A Mailbox child is parsed by a separate zkzus
 * serializer over a subtree reader. Four scalar children fill value fields, and each is paired
 * with a flag set to true, so a value that was sent can be told apart from one left at its
 * default. Elements with other names are ignored.
 */
using System;
using xxeeh;
namespace Rebex.Ews.Assembly.Serializer
{
	internal class AttendeeSerializer : qcrqy<rnkug>
	{
		/// <summary>
		/// Not set in the constructor; it is fetched anew for each Mailbox element and stays null
		/// until one is seen.
		/// </summary>
		private zkzus mailboxSerializer;

		public static AttendeeSerializer GetInstance(string elementName)
		{
			AttendeeSerializer attendeeSerializer = ishkr.iscur<AttendeeSerializer>(elementName);
			if (attendeeSerializer == null)
			{
				attendeeSerializer = new AttendeeSerializer(elementName);
				ishkr.tznpd(attendeeSerializer);
			}
			return attendeeSerializer;
		}

		public AttendeeSerializer(string elementName)
			: base(elementName)
		{
		}

		public override void mtkvd(System.Xml.XmlReader reader, rnkug item)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "Mailbox")
					{
						mailboxSerializer = zkzus.ziicp("Mailbox");
						// ReadSubtree limits the nested serializer to the Mailbox element and its
						// descendants, so it cannot read past the closing tag.
						item.fpnua = mailboxSerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "Mailbox");
					}
					else if (localName == "ResponseType")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							item.hybml = ynoyr.dsqrd(value);
							item.foyjo = true;
						}
					}
					else if (localName == "LastResponseTime")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// Unlike the proposed times, this uses Convert.ToDateTime, which
							// parses with the current culture rather than the fixed XML date
							// format.
							item.ajoht = Convert.ToDateTime(value);
							item.idifo = true;
						}
					}
					else if (localName == "ProposedStart")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// RoundtripKind keeps the time zone of the text: a trailing Z gives a
							// UTC value, an offset gives a local one, and neither gives an
							// unspecified one.
							item.mvrqj = System.Xml.XmlConvert.ToDateTime(
								value, System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
							item.talwu = true;
						}
					}
					else if (localName == "ProposedEnd")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							item.mvzms = System.Xml.XmlConvert.ToDateTime(
								value, System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
							item.vwpic = true;
						}
					}
				}
				if (nkzhl)
				{
					mpjoc(reader);
				}
			}
			while (tlkha(reader));
		}
	}
}
