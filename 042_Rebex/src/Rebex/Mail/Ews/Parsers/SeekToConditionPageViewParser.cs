/*
 * Fills a SeekToConditionPageView from its XML element. Condition is parsed as a restriction by a
 * pooled child parser through a subtree reader, and BasePoint text is converted to its enum. Any
 * other element or attribute goes to the shared base view parser for MaxEntriesReturned.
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
	internal class SeekToConditionPageViewParser : DataElementParser<SeekToConditionPageView>
	{
		private BaseViewParser _baseViewParser;
		private RestrictionParser _restrictionParser;

		public static SeekToConditionPageViewParser Create(string elementName)
		{
			SeekToConditionPageViewParser r = ParsersPool.Get<SeekToConditionPageViewParser>(elementName);
			if (r == null)
			{
				r = new SeekToConditionPageViewParser(elementName);
				ParsersPool.Add(r);
			}
			return r;
		}

		public SeekToConditionPageViewParser(string elementName) : base(elementName)
		{
			this._baseViewParser = BaseViewParser.Create(null);
		}

		public override void Parse(XmlReader reader, SeekToConditionPageView o)
		{
			bool found = this.MoveFirstOutput(reader);
			if (found) this.SkipNode(reader);

			string val_String;

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Condition":
							// The restriction parser is fetched from the pool when Condition is
							// met. The subtree reader confines it to this element, and
							// BreakParsing is then called on the outer reader with the name
							// "Condition".
							this._restrictionParser = RestrictionParser.Create("Condition");
							o.Condition = this._restrictionParser.Parse(reader.ReadSubtree());
							this.BreakParsing(reader, "Condition");
							break;
						case "BasePoint":
							// BasePoint is mapped through the same converter the indexed page view
							// uses.
							val_String = reader.ReadContentAsString();
							o.BasePoint = BasePointConverter.FromString(val_String);
							break;
						default:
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
