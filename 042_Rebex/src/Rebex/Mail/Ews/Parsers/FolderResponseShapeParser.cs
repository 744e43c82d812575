/*
 * Builds a FolderResponseShape from XML. BaseShape text is converted to its enum through
 * DefaultShapeNamesConverter. AdditionalProperties is read as a list of property paths, each
 * parsed by a pooled parser matching its element name. Each path is parsed through a subtree
 * reader and the list is stored as an array once the element is exhausted.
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
	internal class FolderResponseShapeParser : DataElementParser<FolderResponseShape>
	{
		private PathToIndexedFieldParser _pathToIndexedFieldParser;
		private PathParser _pathParser;
		private PathToExtendedFieldParser _pathToExtendedFieldParser;
		private PathToUnindexedFieldParser _pathToUnindexedFieldParser;

		public static FolderResponseShapeParser Create(string elementName)
		{
			FolderResponseShapeParser r = ParsersPool.Get<FolderResponseShapeParser>(elementName);
			if (r == null)
			{
				r = new FolderResponseShapeParser(elementName);
				ParsersPool.Add(r);
			}
			return r;
		}

		public FolderResponseShapeParser(string elementName) : base(elementName)
		{
		}

		public override void Parse(XmlReader reader, FolderResponseShape o)
		{
			bool found = this.MoveFirstOutput(reader);
			if (found) this.SkipNode(reader);

			string val_String;
			List<BasePath> paths;

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "BaseShape":
							// An empty BaseShape element leaves the shape unchanged; otherwise the
							// text node's value goes through the converter.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								val_String = reader.Value;
								o.BaseShape = DefaultShapeNamesConverter.FromString(val_String);
							}
							break;
						case "AdditionalProperties":
							XmlReader items = reader.ReadSubtree();

							// A new list is built for each AdditionalProperties element; indexed,
							// extended and unindexed field paths are all cast to BasePath and kept
							// in document order.
							paths = new List<BasePath>();
							while (this.MoveNext(items))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (items.LocalName)
									{
										case "IndexedFieldURI":
											this._pathToIndexedFieldParser = PathToIndexedFieldParser.Create("IndexedFieldURI");
											paths.Add((BasePath)this._pathToIndexedFieldParser.Parse(items.ReadSubtree()));
											this.BreakParsing(reader, "IndexedFieldURI");
											break;
										case "ExtendedFieldURI":
											this._pathToExtendedFieldParser = PathToExtendedFieldParser.Create("ExtendedFieldURI");
											paths.Add((BasePath)this._pathToExtendedFieldParser.Parse(items.ReadSubtree()));
											this.BreakParsing(reader, "ExtendedFieldURI");
											break;
										case "FieldURI":
											this._pathToUnindexedFieldParser = PathToUnindexedFieldParser.Create("FieldURI");
											paths.Add((BasePath)this._pathToUnindexedFieldParser.Parse(items.ReadSubtree()));
											this.BreakParsing(reader, "FieldURI");
											break;
										// A Path element adds nothing, the same as an unrecognised
										// name.
										case "Path":
										default:
											break;
									}
								}
								// SkipNode moves the subtree reader past each child, whether or
								// not a case handled it.
								this.SkipNode(items);
							}
							o.AdditionalProperties = paths.ToArray();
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
