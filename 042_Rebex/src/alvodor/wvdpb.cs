/*
 * Reads an sjevu from XML: FlagStatus is converted by wgsyb.kcvyw into erqwz, and StartDate,
 * DueDate and CompleteDate are parsed into snspy, keeqd and fmwtg, each also setting its own flag
 * to true. lfafp returns the instance nddso.peips finds for a name, or creates one and hands it to
 * nddso.qovip.
 */
using System;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// TaskDelegateState
	/// 
	/// Namespace: http://schemas.microsoft.com/exchange/services/2006/types
	/// </summary>
	internal class wvdpb : loqhh<sjevu>
	{
		public static wvdpb lfafp(string p0)
		{
			wvdpb checkme = nddso.peips<wvdpb>(p0);
			if (checkme == null)
			{
				checkme = new wvdpb(p0);
				nddso.qovip(checkme);
			}
			return checkme;
		}


		public wvdpb(string p0) : base(p0)
		{
		}

		public override void uyzam(XmlReader p0, sjevu p1)
		{
			if (qqgqu(p0))
			{
				uzcoh(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					string text;
					switch (text = p0.LocalName)
					{
						case "FlagStatus":
							// An empty element such as <FlagStatus/> has no text child, so it is
							// skipped and erqwz keeps its prior value; otherwise Read moves onto
							// the text node whose Value is converted.
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string value = p0.Value;
								p1.erqwz = wgsyb.kcvyw(value);
							}
							break;
						case "StartDate":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string value2 = p0.Value;
								// XmlConvert.ToDateTime parses with the xs:dateTime rules and
								// throws FormatException on text it cannot read.
								p1.snspy = XmlConvert.ToDateTime(value2,
									XmlDateTimeSerializationMode.RoundtripKind);
								// fcugz becomes true only after a successful parse, so it tells a
								// parsed StartDate apart from an absent or empty one; uumml and
								// soaoc do the same below.
								p1.fcugz = true;
							}
							break;
						case "DueDate":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string value3 = p0.Value;
								// RoundtripKind keeps the Kind the text implies: a trailing Z
								// gives Utc, an offset gives Local, and no zone gives Unspecified.
								p1.keeqd = XmlConvert.ToDateTime(value3,
									XmlDateTimeSerializationMode.RoundtripKind);
								p1.uumml = true;
							}
							break;
						case "CompleteDate":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string value4 = p0.Value;
								p1.fmwtg = XmlConvert.ToDateTime(value4,
									XmlDateTimeSerializationMode.RoundtripKind);
								p1.soaoc = true;
							}
							break;
					}
				}
				if (ibdvv)
				{
					uzcoh(p0);
				}
			} while (ovvrv(p0));
		}
	}
}
