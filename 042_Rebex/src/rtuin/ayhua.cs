/*
 * Fills a yfvbw from XML by walking the reader and matching element or attribute local names.
 * FlagStatus text goes through qkzhy.ejbow, and StartDate, DueDate and CompleteDate are parsed as
 * XML dateTime values, each also setting its own bool field. Other names are passed over, and an
 * empty element leaves its fields as they were.
 */
namespace rtuin {
	using System;
	using System.Xml;
	using System.Xml.Serialization;


	internal class ayhua : dlzjm<yfvbw> {
		static public ayhua lzaqd(string elementName) {
			ayhua w = tjugs.dcvcu<ayhua>(elementName);
			if (w == null) {
				w = new ayhua(elementName);
				tjugs.bxkbt(w);
			}
			return w;
		}

		public ayhua(string elementName)
			: base(elementName) {
		}

		override public void pnnag(System.Xml.XmlReader reader, yfvbw sender) {
			if (lbfyj(reader))
				kauyc(reader);
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					string text;
					switch (reader.LocalName) {
					case "FlagStatus":
						if (!reader.IsEmptyElement) {
							reader.Read();
							text=reader.Value;
							sender.yenro=rtuin.qkzhy.ejbow(text);
						}
						break;
					// For all three dates, RoundtripKind keeps the zone the text states: a
					// trailing Z gives a Utc DateTime, and text with no zone gives Unspecified.
					case "StartDate":
						if (!reader.IsEmptyElement) {
							reader.Read();
							text=reader.Value;
							// XmlConvert.ToDateTime parses the XML dateTime format and throws
							// FormatException on text it cannot parse.
							sender.ptkzv=XmlConvert.ToDateTime(text,
								XmlDateTimeSerializationMode.RoundtripKind);
							// This flag is set only after parsing returns, so a thrown
							// FormatException leaves it as it was.
							sender.zpgqi=true;
						}
						break;
					case "DueDate":
						if (!reader.IsEmptyElement) {
							reader.Read();
							text=reader.Value;
							sender.zbjmy=XmlConvert.ToDateTime(text,
								XmlDateTimeSerializationMode.RoundtripKind);
							sender.kjrsf=true;
						}
						break;
					case "CompleteDate":
						if (!reader.IsEmptyElement) {
							reader.Read();
							text=reader.Value;
							sender.cfotw=XmlConvert.ToDateTime(text,
								XmlDateTimeSerializationMode.RoundtripKind);
							sender.bsxgv=true;
						}
						break;
					}
				}
				if (tmjpg)
					kauyc(reader);
			} while (xjgse(reader));
		}
	}
}
