/*
 * Reads one time change into an icgfw. Offset is stored as raw text, and AbsoluteDate and Time are
 * converted with Convert.ToDateTime. TimeZoneName is read through ReadContentAsString, and
 * RelativeYearlyRecurrence is parsed by the olbuu helper from a subtree reader.
 * MeetingTimeZoneSerializer calls this reader for its Standard and Daylight elements.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class TimeChangeSerializer : jfyfr<icgfw>
	{
		private olbuu relativeYearlySerializer;

		public static TimeChangeSerializer GetInstance(string name)
		{
			TimeChangeSerializer instance = sjlds.unyqj<TimeChangeSerializer>(name);
			if (instance == null)
			{
				instance = new TimeChangeSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public TimeChangeSerializer(string name) : base(name)
		{
		}

		public override void hvknw(XmlReader reader, icgfw timeChange)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					if (elementName != null)
					{
						// Names are bucketed by length: Offset has 6 characters, AbsoluteDate and
						// TimeZoneName both 12, Time 4 and RelativeYearlyRecurrence 24. Other
						// names are ignored.
						switch (elementName.Length)
						{
						case 6:
							if (elementName == "Offset" && !reader.IsEmptyElement)
							{
								reader.Read();
								string offset = reader.Value;
								timeChange.lwwfb = offset;
							}
							break;
						case 12:
							if (elementName == "AbsoluteDate")
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string absoluteDate = reader.Value;
									timeChange.giren = Convert.ToDateTime(absoluteDate);
								}
							}
							else if (elementName == "TimeZoneName")
							{
								timeChange.rseqd = reader.ReadContentAsString();
							}
							break;
						case 4:
							if (elementName == "Time" && !reader.IsEmptyElement)
							{
								reader.Read();
								string time = reader.Value;
								// Convert.ToDateTime accepts time-only text and then fills in the
								// current date.
								timeChange.qovmb = Convert.ToDateTime(time);
							}
							break;
						case 24:
							if (elementName == "RelativeYearlyRecurrence")
							{
								relativeYearlySerializer = olbuu.yequz("RelativeYearlyRecurrence");
								timeChange.giren = relativeYearlySerializer.qhyjz(reader.ReadSubtree());
								hucxs(reader, "RelativeYearlyRecurrence");
							}
							break;
						}
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			}
			while (zrglh(reader));
		}
	}
}
