/*
 * Reads the fields common to the view types into a BaseView; the view parsers in this document
 * pass any element they do not recognise here. Only MaxEntriesReturned is read, and every other
 * node is left to the SkipNode handling of the loop.
 */
using System;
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
	internal class BaseViewParser : ElementParser
	{
		public static BaseViewParser Create(string elementName)
		{
			BaseViewParser r = ParsersPool.Get<BaseViewParser>(elementName);
			if (r == null)
			{
				r = new BaseViewParser(elementName);
				ParsersPool.Add(r);
			}
			return r;
		}

		public BaseViewParser(string elementName) : base(elementName)
		{
		}

		public void Parse(XmlReader reader, BaseView o)
		{
			bool found = this.MoveFirstOutput(reader);
			if (found) this.SkipNode(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "MaxEntriesReturned":
							// ReadContentAsInt throws on text that is not an integer. The
							// Specified flag is set only after a successful read, so it marks the
							// value as present even when that value is zero.
							o.MaxEntriesReturned = reader.ReadContentAsInt();
							o.MaxEntriesReturnedSpecified = true;
							break;
						default:
							break;
					}
				}
				if (this.SkipPending) this.SkipNode(reader);
			}
			while (this.MoveNextOutput(reader));
		}
	}
}
