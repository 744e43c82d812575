/*
 * Fills an ItemResponseShape from XML, which describes how items should be returned. The main loop
 * dispatches on each element's local name. Most options are scalar: their text is parsed by a
 * local boolean helper, Convert.ToInt32 or an enum converter, and the matching Specified flag is
 * set so a present value can be told from a default. AdditionalProperties is read as a list of
 * property paths of three kinds, each parsed by a shared serializer fetched on demand. Empty
 * option elements are skipped entirely.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Deserializes <see cref="ItemResponseShape"/> from XML.
	/// </summary>
	internal class ItemResponseShapeSerializer : XmlElementSerializer<ItemResponseShape>
	{
		private BasePathSerializer basePathSerializer;
		
		/// <summary>
		/// Fetched from the registry when an AdditionalProperties child of that kind appears; the
		/// field keeps only the last instance used.
		/// </summary>
		private ExtendedFieldUriSerializer extendedFieldUriSerializer;
		private FieldUriSerializer fieldUriSerializer;
		private IndexedFieldUriSerializer indexedFieldUriSerializer;
		
		/// <summary>
		/// Creates or retrieves shared instance of this serializer.
		/// </summary>
		public static ItemResponseShapeSerializer GetInstance(string elementName)
		{
			// One shared instance per element name: a lookup miss creates and registers a new
			// serializer.
			ItemResponseShapeSerializer result = SerializerRegistry.Find<ItemResponseShapeSerializer>(elementName);
			if (result == null)
				SerializerRegistry.Register(result = new ItemResponseShapeSerializer(elementName));
			return result;
		}
		
		/// <summary>
		/// Initializes new instance of <see cref="ItemResponseShapeSerializer"/>.
		/// </summary>
		/// <param name="elementName">Element name or null for default.</param>
		public ItemResponseShapeSerializer(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Surrounding whitespace is trimmed first, so " 1 " is true and " 0 " is false. Text other
		/// than 1, 0, true or false makes Convert.ToBoolean throw FormatException, and null input
		/// throws on Trim.
		/// </summary>
		private static bool ParseBoolean(string value)
		{
			string text = value.Trim();
			return text == "1" || (text != "0" && System.Convert.ToBoolean(text));
		}
		
		/// <summary>
		/// Reads the element content into the value.
		/// </summary>
		public override void ReadContent(XmlReader reader, ItemResponseShape value)
		{
			// ReadStart decides whether to step onto the first child. AdvanceNeeded then decides
			// whether each pass moves the reader, and ContinueReading decides whether to loop
			// again.
			if (ReadStart(reader))
				MoveNext(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						// A self-closing element has no text node, so it is skipped and the
						// property keeps its prior value. Otherwise Read steps onto the child
						// node, and its Value is taken as the raw text to parse.
						case "BaseShape":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string item = reader.Value;
								value.BaseShape = DefaultShapeNamesConverter.Parse(item);
							}
							break;
						case "IncludeMimeContent":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string item = reader.Value;
								// ParseBoolean takes XML "1" or "0", and "True" or "False" in any
								// case.
								value.IncludeMimeContent = ParseBoolean(item);
								// The flag is raised only when the element had content, so an
								// empty IncludeMimeContent element leaves both the value and the
								// flag untouched.
								value.IncludeMimeContentSpecified = true;
							}
							break;
						case "BodyType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string item = reader.Value;
								value.BodyType = BodyTypeConverter.Parse(item);
								value.BodyTypeSpecified = true;
							}
							break;
						case "UniqueBodyType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string item = reader.Value;
								value.UniqueBodyType = BodyTypeConverter.Parse(item);
								value.UniqueBodyTypeSpecified = true;
							}
							break;
						case "NormalizedBodyType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string item = reader.Value;
								value.NormalizedBodyType = BodyTypeConverter.Parse(item);
								value.NormalizedBodyTypeSpecified = true;
							}
							break;
						case "FilterHtmlContent":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string item = reader.Value;
								value.FilterHtmlContent = ParseBoolean(item);
								value.FilterHtmlContentSpecified = true;
							}
							break;
						case "ConvertHtmlCodePageToUTF8":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string item = reader.Value;
								value.ConvertHtmlCodePageToUTF8 = ParseBoolean(item);
								value.ConvertHtmlCodePageToUTF8Specified = true;
							}
							break;
						// Stored as raw text with no parsing and no Specified flag, so an absent
						// or empty element leaves it unchanged.
						case "InlineImageUrlTemplate":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string item = reader.Value;
								value.InlineImageUrlTemplate = item;
							}
							break;
						case "BlockExternalImages":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string item = reader.Value;
								value.BlockExternalImages = ParseBoolean(item);
								value.BlockExternalImagesSpecified = true;
							}
							break;
						case "AddBlankTargetToLinks":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string item = reader.Value;
								value.AddBlankTargetToLinks = ParseBoolean(item);
								value.AddBlankTargetToLinksSpecified = true;
							}
							break;
						// Parsed with Convert.ToInt32: "1024" gives 1024. Non-numeric text throws
						// FormatException, and a value above 2147483647 throws OverflowException
						// before the Specified flag is set.
						case "MaximumBodySize":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string item = reader.Value;
								value.MaximumBodySize = System.Convert.ToInt32(item);
								value.MaximumBodySizeSpecified = true;
							}
							break;
						// Children are collected in document order through a subtree reader. For
						// example, FieldURI then IndexedFieldURI yields two paths in that order,
						// each stored as the common BasePath type. Children with other names are
						// skipped because the subtree reader is advanced after every child.
						case "AdditionalProperties":
							XmlReader subReader;
							subReader = reader.ReadSubtree();
							System.Collections.Generic.List<BasePath> itemList;
							itemList = new System.Collections.Generic.List<BasePath>();
							while (ReadChild(subReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									string localName2 = subReader.LocalName;
									switch (localName2)
									{
										case "ExtendedFieldURI":
											extendedFieldUriSerializer = ExtendedFieldUriSerializer.GetInstance("ExtendedFieldURI");
											itemList.Add((BasePath) extendedFieldUriSerializer.Deserialize(subReader.ReadSubtree()));
											ReadEnd(reader, "ExtendedFieldURI");
											break;
										case "FieldURI":
											fieldUriSerializer = FieldUriSerializer.GetInstance("FieldURI");
											itemList.Add((BasePath) fieldUriSerializer.Deserialize(subReader.ReadSubtree()));
											ReadEnd(reader, "FieldURI");
											break;
										case "IndexedFieldURI":
											indexedFieldUriSerializer = IndexedFieldUriSerializer.GetInstance("IndexedFieldURI");
											itemList.Add((BasePath) indexedFieldUriSerializer.Deserialize(subReader.ReadSubtree()));
											ReadEnd(reader, "IndexedFieldURI");
											break;
									}
								}
								MoveNext(subReader);
							}
							// The property is replaced outright, becoming an empty array rather
							// than null when no recognised path element was found.
							value.AdditionalProperties = itemList.ToArray();
							break;
					}
				}
				if (AdvanceNeeded)
					MoveNext(reader);
			}
			while (ContinueReading(reader));
		}
	}
}
