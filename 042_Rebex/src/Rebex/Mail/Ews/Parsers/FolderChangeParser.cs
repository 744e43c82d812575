/*
 * Builds a FolderChange from XML. The target folder comes from either a FolderId or a
 * DistinguishedFolderId element, and the Updates element is read as an ordered list of delete,
 * append and set field descriptions. Each child parser is taken from the pool when its element is
 * met. Every nested element is parsed through a subtree reader, so the child parser cannot read
 * past the end of that element.
 */
using System;
using System.Collections.Generic;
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
	internal class FolderChangeParser : DataElementParser<FolderChange>
	{
		private FolderIdParser _folderIdParser;
		private DistinguishedFolderIdParser _distinguishedFolderIdParser;
		private DeleteFolderFieldParser _deleteFolderFieldParser;
		private AppendToFolderFieldParser _appendToFolderFieldParser;
		private SetFolderFieldParser _setFolderFieldParser;

		public static FolderChangeParser Create(string elementName)
		{
			FolderChangeParser r = ParsersPool.Get<FolderChangeParser>(elementName);
			if (r == null)
			{
				r = new FolderChangeParser(elementName);
				ParsersPool.Add(r);
			}
			return r;
		}

		public FolderChangeParser(string elementName) : base(elementName)
		{
		}

		public override void Parse(XmlReader reader, FolderChange o)
		{
			bool found = this.MoveFirstOutput(reader);
			if (found) this.SkipNode(reader);

			List<FolderChangeDescription> updateDescriptors;

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderId":
							this._folderIdParser = FolderIdParser.Create("FolderId");
							o.FolderId = this._folderIdParser.Parse(reader.ReadSubtree());
							this.BreakParsing(reader, "FolderId");
							break;
						// Written to the same FolderId property as the FolderId case, so the
						// object keeps only whichever of the two identifiers comes last.
						case "DistinguishedFolderId":
							this._distinguishedFolderIdParser = DistinguishedFolderIdParser.Create("DistinguishedFolderId");
							o.FolderId = this._distinguishedFolderIdParser.Parse(reader.ReadSubtree());
							this.BreakParsing(reader, "DistinguishedFolderId");
							break;
						case "Updates":
							XmlReader items = reader.ReadSubtree();

							// A fresh list is built for each Updates element, so a second Updates
							// replaces the first; when no child is added, Updates becomes an empty
							// array rather than null.
							updateDescriptors = new List<FolderChangeDescription>();
							while (this.MoveNext(items))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (items.LocalName)
									{
										case "DeleteFolderField":
											this._deleteFolderFieldParser = DeleteFolderFieldParser.Create("DeleteFolderField");
											// Each parsed description is cast to
											// FolderChangeDescription, so all three kinds share
											// one list in document order.
											updateDescriptors.Add((FolderChangeDescription)this._deleteFolderFieldParser.Parse(items.ReadSubtree()));
											this.BreakParsing(reader, "DeleteFolderField");
											break;
										case "AppendToFolderField":
											this._appendToFolderFieldParser = AppendToFolderFieldParser.Create("AppendToFolderField");
											updateDescriptors.Add((FolderChangeDescription)this._appendToFolderFieldParser.Parse(items.ReadSubtree()));
											this.BreakParsing(reader, "AppendToFolderField");
											break;
										case "SetFolderField":
											this._setFolderFieldParser = SetFolderFieldParser.Create("SetFolderField");
											updateDescriptors.Add((FolderChangeDescription)this._setFolderFieldParser.Parse(items.ReadSubtree()));
											this.BreakParsing(reader, "SetFolderField");
											break;
										default:
											break;
									}
								}
								// After each child, SkipNode moves the subtree reader past
								// whatever the case did not consume, including update kinds not
								// listed above.
								this.SkipNode(items);
							}
							// The array is assigned only after the whole Updates subtree has been
							// walked.
							o.Updates = updateDescriptors.ToArray();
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
