/*
 * Reads a gxgzt meeting cancellation from XML. It handles Start, End, Location, Recurrence,
 * CalendarItemType and EnhancedLocation itself and passes every other element or attribute to a
 * shared MeetingMessageReader, which in turn falls back to its own general reader. Recurrence and
 * EnhancedLocation are parsed from a subtree by readers looked up for each element. The remaining
 * values are read from the element's first child node.
 */
namespace xxeeh
{
	internal class MeetingCancellationReader : qcrqy<gxgzt>
	{
		private MeetingMessageReader meetingMessageReader;

		private irvug recurrenceReader;

		private gzowo enhancedLocationReader;

		public static MeetingCancellationReader GetReader(string elementName)
		{
			MeetingCancellationReader reader = ishkr.iscur<MeetingCancellationReader>(elementName);
			MeetingCancellationReader result;
			if (reader == null)
			{
				reader = new MeetingCancellationReader(elementName);
				ishkr.tznpd(reader);
			}
			result = reader;
			return result;
		}

		public MeetingCancellationReader(string elementName) : base(elementName)
		{
			// The message reader is fetched with a null name and kept for the default branch. That
			// call compiles only because gxgzt is usable where irumf is expected.
			meetingMessageReader = MeetingMessageReader.GetReader(null);
		}

		public override void mtkvd(System.Xml.XmlReader rdr, gxgzt item)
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
					if (localName != "Start")
					{
						if (localName != "End")
						{
							if (localName != "Location")
							{
								if (localName != "Recurrence")
								{
									if (localName != "CalendarItemType")
									{
										if (localName != "EnhancedLocation")
										{
											meetingMessageReader.mtkvd(rdr, item);
										}
										else
										{
											enhancedLocationReader = gzowo.whjxf("EnhancedLocation");
											item.gpvst = enhancedLocationReader.psqsz(rdr.ReadSubtree());
											jkkwj(rdr, "EnhancedLocation");
										}
									}
									else if (!rdr.IsEmptyElement)
									{
										// <CalendarItemType></CalendarItemType> is not an empty
										// element, so Read lands on its end tag and the field
										// receives an empty string.
										rdr.Read();
										string value = rdr.Value;
										item.egyfb = value;
									}
								}
								else
								{
									recurrenceReader = irvug.qapaw("Recurrence");
									item.hzcnx = recurrenceReader.psqsz(rdr.ReadSubtree());
									jkkwj(rdr, "Recurrence");
								}
							}
							else if (!rdr.IsEmptyElement)
							{
								rdr.Read();
								string value2 = rdr.Value;
								item.icsmv = value2;
							}
						}
						else if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string value3 = rdr.Value;
							item.xmeti = System.Convert.ToDateTime(value3);
							// ekrcb records that End was present; it stays untouched when End is
							// missing or self-closing.
							item.ekrcb = true;
						}
					}
					else if (!rdr.IsEmptyElement)
					{
						rdr.Read();
						string value4 = rdr.Value;
						item.ekptp = System.Convert.ToDateTime(value4);
						item.keygo = true;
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
