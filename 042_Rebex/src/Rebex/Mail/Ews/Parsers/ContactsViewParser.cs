/*
 * Fills a ContactsView from its XML element. InitialName and FinalName are taken as strings, and
 * any other element or attribute goes to the shared base view parser, which supplies
 * MaxEntriesReturned. Instances are reused per element name through the pool in Create.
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
	internal class ContactsViewParser : DataElementParser<ContactsView>
	{
		private BaseViewParser _baseViewParser;

		public static ContactsViewParser Create(string elementName)
		{
			ContactsViewParser r = ParsersPool.Get<ContactsViewParser>(elementName);
			if (r == null)
			{
				r = new ContactsViewParser(elementName);
				ParsersPool.Add(r);
			}
			return r;
		}

		public ContactsViewParser(string elementName) : base(elementName)
		{
			this._baseViewParser = BaseViewParser.Create(null);
		}

		public override void Parse(XmlReader reader, ContactsView o)
		{
			bool found = this.MoveFirstOutput(reader);
			if (found) this.SkipNode(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "InitialName":
							// Both names are stored exactly as read, with no conversion; an empty
							// element yields an empty string.
							o.InitialName = reader.ReadContentAsString();
							break;
						case "FinalName":
							o.FinalName = reader.ReadContentAsString();
							break;
						default:
							// Passed on with the same reader and object, so MaxEntriesReturned
							// from the base view parser lands on this ContactsView.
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
