/*
 * Fills a CalendarView from its XML element. StartDate and EndDate are read as date-times, and any
 * other element or attribute goes to the shared base view parser, which picks up
 * MaxEntriesReturned. The parser instance is pooled per element name through Create.
 */
using System;
using System.IO;
using System.Xml;

#pragma warning disable 67     // unused events
#pragma warning disable 109    // member shadows inherited member
#pragma warning disable 114    // member shadows inherited member
#pragma warning disable 162    // unreachable code

namespace Rebex.Mail.Ews.Parsers
{
	// 
	// -- StyleCop suppression: this is a machine-generated file
	// 
	internal class CalendarViewParser : DataElementParser<CalendarView>
	{
		private BaseViewParser _baseViewParser;

		public static CalendarViewParser Create(string elementName)
		{
			CalendarViewParser r = ParsersPool.Get<CalendarViewParser>(elementName);
			if (r == null)
			{
				r = new CalendarViewParser(elementName);
				ParsersPool.Add(r);
			}
			return r;
		}

		public CalendarViewParser(string elementName) : base(elementName)
		{
			this._baseViewParser = BaseViewParser.Create(null);
		}

		public override void Parse(XmlReader reader, CalendarView o)
		{
			bool found = this.MoveFirstOutput(reader);
			if (found) this.SkipNode(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "StartDate":
							// ReadContentAsDateTime converts the xs:dateTime text; malformed text
							// throws out of Parse rather than leaving the date unset.
							o.StartDate = reader.ReadContentAsDateTime();
							break;
						case "EndDate":
							o.EndDate = reader.ReadContentAsDateTime();
							break;
						default:
							// Passed on with the same reader and object, so MaxEntriesReturned
							// read by the base view parser lands on this CalendarView.
							this._baseViewParser.Parse(reader, o);
							break;
					}
				}
				if (this.SkipPending) this.SkipNode(reader);
			}
			while (this.MoveNextOutput(reader));
		}
	}
}
