/*
 * Fills an UploadItem from its XML element: parent folder and item identifiers through pooled
 * child parsers, Data decoded from base64, CreateAction through its converter, and IsAssociated as
 * a boolean with its Specified flag. Elements with other names are ignored and left to the
 * SkipNode handling of the loop.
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
	internal class UploadItemParser : DataElementParser<UploadItem>
	{
		private FolderIdParser _folderIdParser;
		private ItemIdParser _itemIdParser;

		public static UploadItemParser Create(string elementName)
		{
			UploadItemParser r = ParsersPool.Get<UploadItemParser>(elementName);
			if (r == null)
			{
				r = new UploadItemParser(elementName);
				ParsersPool.Add(r);
			}
			return r;
		}

		public UploadItemParser(string elementName) : base(elementName)
		{
		}

		public override void Parse(XmlReader reader, UploadItem o)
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
						case "ParentFolderId":
							// The folder id parser is pooled under the name ParentFolderId,
							// separately from any FolderId-named instance of the same type.
							this._folderIdParser = FolderIdParser.Create("ParentFolderId");
							o.ParentFolderId = this._folderIdParser.Parse(reader.ReadSubtree());
							this.BreakParsing(reader, "ParentFolderId");
							break;
						case "ItemId":
							this._itemIdParser = ItemIdParser.Create("ItemId");
							o.ItemId = this._itemIdParser.Parse(reader.ReadSubtree());
							this.BreakParsing(reader, "ItemId");
							break;
						case "Data":
							// An empty Data element leaves Data unchanged; otherwise the text
							// node's value is decoded, and Convert.FromBase64String throws
							// FormatException on text that is not valid base64.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								val_String = reader.Value;
								o.Data = Convert.FromBase64String(val_String);
							}
							break;
						case "CreateAction":
							val_String = reader.ReadContentAsString();
							o.CreateAction = CreateActionConverter.FromString(val_String);
							break;
						case "IsAssociated":
							// ReadContentAsBoolean accepts the XML boolean forms;
							// IsAssociatedSpecified is set only after it succeeds, so false is
							// still recorded as present.
							o.IsAssociated = reader.ReadContentAsBoolean();
							o.IsAssociatedSpecified = true;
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
