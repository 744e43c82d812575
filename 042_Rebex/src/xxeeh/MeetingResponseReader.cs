/*
 * Reads a msecg meeting response. Start, End, Location, CalendarItemType, Recurrence,
 * EnhancedLocation, ProposedStart and ProposedEnd are handled here. Every other element or
 * attribute name goes to the shared MeetingMessageReader and then on to its general fallback.
 * Recurrence and EnhancedLocation are each parsed from a subtree of the current element by a
 * reader fetched for that name. Simple values come from the first child node after one Read.
 */
namespace xxeeh
{
	internal class MeetingResponseReader : qcrqy<msecg>
	{
		private MeetingMessageReader meetingMessageReader;

		private irvug recurrenceReader;

		private gzowo enhancedLocationReader;

		public static MeetingResponseReader GetReader(string elementName)
		{
			MeetingResponseReader reader = ishkr.iscur<MeetingResponseReader>(elementName);
			MeetingResponseReader result;
			if (reader == null)
			{
				reader = new MeetingResponseReader(elementName);
				ishkr.tznpd(reader);
			}
			result = reader;
			return result;
		}

		public MeetingResponseReader(string elementName) : base(elementName)
		{
			meetingMessageReader = MeetingMessageReader.GetReader(null);
		}

		public override void mtkvd(System.Xml.XmlReader rdr, msecg item)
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
					// Start and End go through Convert.ToDateTime, which depends on the current
					// culture and throws FormatException on text it cannot parse.
					case "Start":
						if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string value = rdr.Value;
							item.ctocb = System.Convert.ToDateTime(value);
							item.bukwr = true;
						}
						break;
					// ReadSubtree gives the EnhancedLocation reader only this element and its
					// descendants; jkkwj then receives the outer reader with the same name.
					case "EnhancedLocation":
						enhancedLocationReader = gzowo.whjxf("EnhancedLocation");
						item.mlnau = enhancedLocationReader.psqsz(rdr.ReadSubtree());
						jkkwj(rdr, "EnhancedLocation");
						break;
					case "CalendarItemType":
						if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string text = rdr.Value;
							// CalendarItemType is stored as raw text with no presence flag, unlike
							// Start and End.
							item.kupxn = text;
						}
						break;
					case "End":
						if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string value2 = rdr.Value;
							item.kecjo = System.Convert.ToDateTime(value2);
							item.fhvlt = true;
						}
						break;
					case "Location":
						if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string value3 = rdr.Value;
							item.yisvr = value3;
						}
						break;
					case "Recurrence":
						recurrenceReader = irvug.qapaw("Recurrence");
						item.diqub = recurrenceReader.psqsz(rdr.ReadSubtree());
						jkkwj(rdr, "Recurrence");
						break;
					case "ProposedEnd":
						if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string value4 = rdr.Value;
							// XmlConvert with RoundtripKind keeps the time-zone information as
							// DateTime.Kind. A value ending in Z comes back as Utc, one with an
							// offset is converted to Local, and one with neither is Unspecified.
							item.smugu = System.Xml.XmlConvert.ToDateTime(
								value4, System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
							item.yczqe = true;
						}
						break;
					case "ProposedStart":
						if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string value5 = rdr.Value;
							item.ftsor = System.Xml.XmlConvert.ToDateTime(
								value5, System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
							item.pzdlv = true;
						}
						break;
					default:
						meetingMessageReader.mtkvd(rdr, item);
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
