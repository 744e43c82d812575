/*
 * Reads an ioyfe target from XML. OccurrenceDate is parsed into the date field hjzjp, and
 * IsOccurrencePresent is parsed into piymg with lsbkb raised beside it. Any other element or
 * attribute node goes to an ItemChangeDescriptionReader, which receives the same target as a
 * kksmw.
 */
using System;
namespace alvodor {
	internal class DeletedOccurrenceStateDefinitionReader : loqhh<ioyfe> {
		private ItemChangeDescriptionReader baseReader;

		public static DeletedOccurrenceStateDefinitionReader GetInstance(string name) {
			DeletedOccurrenceStateDefinitionReader instance = nddso.peips<DeletedOccurrenceStateDefinitionReader>(name);
			if (instance == null) {
				instance = new DeletedOccurrenceStateDefinitionReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public DeletedOccurrenceStateDefinitionReader(string name) : base(name) {
			baseReader = ItemChangeDescriptionReader.GetInstance((string)null);
		}

		public override void uyzam(System.Xml.XmlReader reader, ioyfe target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
				    reader.NodeType == System.Xml.XmlNodeType.Attribute) {
					string occurrenceDate;
					string isOccurrencePresent;
					switch (reader.LocalName) {
						case "OccurrenceDate":
							// An empty element has no text child, so it is skipped and hjzjp keeps
							// its earlier value.
							if (reader.IsEmptyElement) {break;}
							reader.Read();
							occurrenceDate = reader.Value;
							// XmlConvert.ToDateTime reads the XML date format independent of
							// culture and throws FormatException on text it cannot parse, which
							// aborts the whole read.
							target.hjzjp = System.Xml.XmlConvert.ToDateTime(occurrenceDate,
								System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
							break;
						case "IsOccurrencePresent":
							if (reader.IsEmptyElement) {break;}
							reader.Read();
							isOccurrencePresent = reader.Value;
							// Convert.ToBoolean(string) accepts "true" or "false" in any letter
							// case and throws FormatException on other text such as "1".
							target.piymg = System.Convert.ToBoolean(isOccurrencePresent);
							// lsbkb becomes true only when this element has content, and it is set
							// after piymg is parsed, so a failed parse leaves it unset.
							target.lsbkb = true;
							break;
						default:
							// Names not matched above are still forwarded, so fields shared with
							// the base reader are filled from the same pass.
							baseReader.uyzam(reader, target);
							break;
					}
				}
				if (ibdvv) {
					uzcoh(reader);
				}
			} while (ovvrv(reader));
		}
	}
}
