/*
 * Reads the meeting-message fields of an irumf: UID, the IsDelegated, IsOutOfDate, IsOrganizer and
 * HasBeenProcessed booleans, ResponseType, RecurrenceId, DateTimeStamp and
 * AssociatedCalendarItemId. Any other element or attribute name goes to the tsmwm reader created
 * in the constructor, so this class sits between the meeting-specific readers and that general
 * one. Simple values come from the element's first child after one Read. A companion flag is set
 * beside each converted boolean, date or ResponseType value.
 */
namespace xxeeh
{
	internal class MeetingMessageReader : qcrqy<irumf>
	{
		private tsmwm messageReader;

		private wrgra itemIdReader;

		public static MeetingMessageReader GetReader(string elementName)
		{
			MeetingMessageReader reader = ishkr.iscur<MeetingMessageReader>(elementName);
			MeetingMessageReader result;
			if (reader == null)
			{
				reader = new MeetingMessageReader(elementName);
				ishkr.tznpd(reader);
			}
			result = reader;
			return result;
		}

		public MeetingMessageReader(string elementName) : base(elementName)
		{
			messageReader = tsmwm.typbq(null);
		}

		public override void mtkvd(System.Xml.XmlReader rdr, irumf item)
		{
			bool flag = gzoxv(rdr);
			if (flag)
			{
				mpjoc(rdr);
			}
			do
			{
				if (rdr.NodeType == System.Xml.XmlNodeType.Element || rdr.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = rdr.LocalName;
					switch (localName)
					{
					case "UID":
						// Without the IsEmptyElement check, Read on <UID/> would move past the
						// element and take the value of whatever node follows.
						if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string value = rdr.Value;
							item.bijbe = value;
						}
						break;
					case "IsDelegated":
						if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string value2 = rdr.Value;
							// Convert.ToBoolean accepts only true or false, ignoring case and
							// surrounding white space, so an xs:boolean written as 1 throws
							// FormatException.
							item.wkogf = System.Convert.ToBoolean(value2);
							item.rrrgy = true;
						}
						break;
					case "IsOutOfDate":
						if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string value3 = rdr.Value;
							item.sxghz = System.Convert.ToBoolean(value3);
							item.snajq = true;
						}
						break;
					case "IsOrganizer":
						if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string value4 = rdr.Value;
							item.ksnad = System.Convert.ToBoolean(value4);
							item.oqikp = true;
						}
						break;
					case "ResponseType":
						if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string text = rdr.Value;
							item.uvwjg = ynoyr.dsqrd(text);
							item.ietkn = true;
						}
						break;
					case "RecurrenceId":
						if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string value5 = rdr.Value;
							item.eseyy = System.Convert.ToDateTime(value5);
							item.rirpb = true;
						}
						break;
					case "DateTimeStamp":
						if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string value6 = rdr.Value;
							item.kvqbo = System.Convert.ToDateTime(value6);
							item.lmnlz = true;
						}
						break;
					case "HasBeenProcessed":
						if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string value7 = rdr.Value;
							item.abzkd = System.Convert.ToBoolean(value7);
							item.wplkk = true;
						}
						break;
					case "AssociatedCalendarItemId":
						// A reader for AssociatedCalendarItemId is looked up each time this
						// element appears and is kept in itemIdReader. It sees only this element's
						// subtree.
						itemIdReader = wrgra.sdukf("AssociatedCalendarItemId");
						item.pomwt = itemIdReader.psqsz(rdr.ReadSubtree());
						jkkwj(rdr, "AssociatedCalendarItemId");
						break;
					default:
						messageReader.mtkvd(rdr, item);
						break;
					}
				}
				if (nkzhl)
				{
					mpjoc(rdr);
				}
				flag = tlkha(rdr);
			}
			while (flag);
		}
	}
}
