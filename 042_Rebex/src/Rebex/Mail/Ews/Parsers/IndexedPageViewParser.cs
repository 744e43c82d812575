/*
 * Fills an IndexedPageView from its XML element. Offset is read as an integer and BasePoint as
 * text converted to its enum, and any other element or attribute goes to the shared base view
 * parser for MaxEntriesReturned. Instances are pooled per element name through Create.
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
	internal class IndexedPageViewParser : DataElementParser<IndexedPageView>
	{
		private BaseViewParser _baseViewParser;

		public static IndexedPageViewParser Create(string elementName)
		{
			IndexedPageViewParser r = ParsersPool.Get<IndexedPageViewParser>(elementName);
			if (r == null)
			{
				r = new IndexedPageViewParser(elementName);
				ParsersPool.Add(r);
			}
			return r;
		}

		public IndexedPageViewParser(string elementName) : base(elementName)
		{
			this._baseViewParser = BaseViewParser.Create(null);
		}

		public override void Parse(XmlReader reader, IndexedPageView o)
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
						case "Offset":
							// ReadContentAsInt throws on non-integer text; the offset is stored
							// without a Specified flag.
							o.Offset = reader.ReadContentAsInt();
							break;
						case "BasePoint":
							// The BasePoint text is read whole and then mapped through
							// BasePointConverter.FromString.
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
