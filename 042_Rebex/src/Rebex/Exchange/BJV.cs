using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class BJV : RO<EBT>
	{
		public BJV(string name) : base(name)
		{
		}

		public static BJV SB(string name)
		{
			BJV parser = FO.B<BJV>(name);
			if (parser == null)
			{
				parser = new BJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, EBT item)
		{
			if (LB(reader))
			{
				GB(reader);
			}

			bool hasNext;
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					string flagStatusText;
					string startDateText;
					string dueDateText;
					string completeDateText;
					switch (localName)
					{
					// An empty FlagStatus element leaves item.D unchanged. Otherwise the reader
					// steps onto the text child, and that node's Value is converted.
					case "FlagStatus":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							flagStatusText = reader.Value;
							item.D = HKE.D(flagStatusText);
						}
						break;
					// With RoundtripKind, text ending in Z gives a Utc DateTime, text with an
					// offset gives Local, and text with neither gives Unspecified.
					case "StartDate":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							startDateText = reader.Value;
							// XmlConvert.ToDateTime parses the text using the xs:dateTime rules and
							// throws a FormatException on text it cannot parse. The presence flag
							// is set only after a successful parse.
							item.J = XmlConvert.ToDateTime(startDateText,
								XmlDateTimeSerializationMode.RoundtripKind);
							item.L = true;
						}
						break;
					// As with StartDate, an empty element leaves both the date and its flag
					// unchanged (Q here, B for CompleteDate). A flag is therefore set only when
					// text was actually parsed.
					case "DueDate":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							dueDateText = reader.Value;
							item.C = XmlConvert.ToDateTime(dueDateText,
								XmlDateTimeSerializationMode.RoundtripKind);
							item.Q = true;
						}
						break;
					case "CompleteDate":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							completeDateText = reader.Value;
							item.M = XmlConvert.ToDateTime(completeDateText,
								XmlDateTimeSerializationMode.RoundtripKind);
							item.B = true;
						}
						break;
					}
				}
				if (YB)
				{
					GB(reader);
				}
				hasNext = FB(reader);
			}
			while (hasNext);
		}
	}
}
