/*
 * Reads a meeting time zone into an olfyh. BaseOffset is kept as raw text and TimeZoneName is read
 * through ReadContentAsString. Standard and Daylight are each parsed by a TimeChangeSerializer
 * fetched under that element's name and given a subtree reader, and the results are stored in
 * ewtik and vdkxj.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class MeetingTimeZoneSerializer : jfyfr<olfyh>
	{
		private TimeChangeSerializer timeChangeSerializer;

		public static MeetingTimeZoneSerializer GetInstance(string name)
		{
			MeetingTimeZoneSerializer instance = sjlds.unyqj<MeetingTimeZoneSerializer>(name);
			if (instance == null)
			{
				instance = new MeetingTimeZoneSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public MeetingTimeZoneSerializer(string name) : base(name)
		{
		}

		public override void hvknw(XmlReader reader, olfyh timeZone)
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
						// Names are first sorted by length and then compared in full. BaseOffset
						// (10 characters) and TimeZoneName (12) each reach one branch, Standard
						// and Daylight share the 8 case, and unmatched names fall through.
						switch (elementName.Length)
						{
						case 10:
							if (elementName == "BaseOffset" && !reader.IsEmptyElement)
							{
								reader.Read();
								string baseOffset = reader.Value;
								timeZone.rtwhe = baseOffset;
							}
							break;
						case 12:
							if (elementName == "TimeZoneName")
							{
								timeZone.nxqef = reader.ReadContentAsString();
							}
							break;
						case 8:
							if (elementName == "Standard")
							{
								timeChangeSerializer = TimeChangeSerializer.GetInstance("Standard");
								timeZone.ewtik = timeChangeSerializer.qhyjz(reader.ReadSubtree());
								hucxs(reader, "Standard");
							}
							else if (elementName == "Daylight")
							{
								timeChangeSerializer = TimeChangeSerializer.GetInstance("Daylight");
								timeZone.vdkxj = timeChangeSerializer.qhyjz(reader.ReadSubtree());
								hucxs(reader, "Daylight");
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
