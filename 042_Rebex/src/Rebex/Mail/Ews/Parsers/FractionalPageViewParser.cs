/*
 * Fills a FractionalPageView from its XML element. Numerator and Denominator are read as integers,
 * and any other element or attribute goes to the shared base view parser for MaxEntriesReturned.
 * Instances are pooled per element name through Create.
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
	internal class FractionalPageViewParser : DataElementParser<FractionalPageView>
	{
		private BaseViewParser _baseViewParser;

		public static FractionalPageViewParser Create(string elementName)
		{
			FractionalPageViewParser r = ParsersPool.Get<FractionalPageViewParser>(elementName);
			if (r == null)
			{
				r = new FractionalPageViewParser(elementName);
				ParsersPool.Add(r);
			}
			return r;
		}

		public FractionalPageViewParser(string elementName) : base(elementName)
		{
			this._baseViewParser = BaseViewParser.Create(null);
		}

		public override void Parse(XmlReader reader, FractionalPageView o)
		{
			bool found = this.MoveFirstOutput(reader);
			if (found) this.SkipNode(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Numerator":
							// Both values are stored as read, and neither has a Specified flag,
							// unlike MaxEntriesReturned. ReadContentAsInt throws if the text is
							// not an integer.
							o.Numerator = reader.ReadContentAsInt();
							break;
						case "Denominator":
							o.Denominator = reader.ReadContentAsInt();
							break;
						default:
							// Passed on with the same reader and object, so the base view fields
							// land on this FractionalPageView.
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
