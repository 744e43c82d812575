/*
 * Reads an item-shape XML element into an ItemResponseShape, walking its child nodes in a loop and
 * dispatching on each local name. Scalar children are read by stepping from the start tag onto
 * their content and converting its text. For optional values the code also raises the matching
 * Specified flag, so a value that was sent can be told apart from a default. AdditionalProperties
 * is read as a nested list of field paths, each parsed by the serializer for its element kind.
 * Serializers come from the registry in Types, so the instance registered for an element name is
 * reused.
 */
using System;

using Rebex.Net.Serialization;


namespace Rebex.Net
{
	//
	// ItemResponseShape
	//

	internal class ItemResponseShapeSerializer : ComplexTypeSerializer<ItemResponseShape>
	{
		/// <summary>
		/// Serializers for the three path kinds found inside AdditionalProperties; each is assigned
		/// from Create when its element is met, not in the constructor.
		/// </summary>
		private PathToExtendedFieldSerializer _element_ExtendedFieldURI;
		private PathToUnindexedFieldSerializer _element_FieldURI;
		private PathToIndexedFieldSerializer _element_IndexedFieldURI;

		/// <summary>
		/// Returns the instance Types already holds for elementName; only when none is found is a
		/// new one built and registered, so later calls with that name get the registered one.
		/// </summary>
		public static ItemResponseShapeSerializer Create(string elementName)
		{
			ItemResponseShapeSerializer _instance;
			if ((_instance = Types.GetSerializer<ItemResponseShapeSerializer>(elementName)) == null)
			{
				_instance = new ItemResponseShapeSerializer(elementName);
				Types.RegisterSerializer(_instance);
			}
			return _instance;
		}

		public ItemResponseShapeSerializer(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Trims first, so " 1 " gives true; "0" short-circuits to false before Convert.ToBoolean
		/// is reached, and any other text such as "yes" makes Convert.ToBoolean throw
		/// FormatException.
		/// </summary>
		private static bool ParseBoolean(string value)
		{
			string text = value.Trim();
			return text == "1" || (text != "0" && Convert.ToBoolean(text));
		}

		public override void Deserialize(System.Xml.XmlReader reader, ItemResponseShape inst)
		{
			if (BeginLoop(reader)) { MoveToContent(reader); }
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "BaseShape":
						// An empty element such as <BaseShape/> has no content node, so the value
						// is left unchanged. Otherwise Read moves from the start tag onto the
						// content whose Value is converted.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// BaseShape and InlineImageUrlTemplate have no Specified flag, so only
							// their value is set.
							inst.BaseShape = DefaultShapeNamesTypeConverter.Parse(reader.Value);
						}
						break;
					case "IncludeMimeContent":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// ParseBoolean accepts "1" or "0", and "True" or "False" in any case.
							inst.IncludeMimeContent = ParseBoolean(reader.Value);
							inst.IncludeMimeContentSpecified = true;
						}
						break;
					case "BodyType":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							inst.BodyType = BodyTypeResponseTypeConverter.Parse(reader.Value);
							inst.BodyTypeSpecified = true;
						}
						break;
					case "UniqueBodyType":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							inst.UniqueBodyType = BodyTypeResponseTypeConverter.Parse(reader.Value);
							inst.UniqueBodyTypeSpecified = true;
						}
						break;
					case "NormalizedBodyType":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							inst.NormalizedBodyType = BodyTypeResponseTypeConverter.Parse(reader.Value);
							inst.NormalizedBodyTypeSpecified = true;
						}
						break;
					case "FilterHtmlContent":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							inst.FilterHtmlContent = ParseBoolean(reader.Value);
							inst.FilterHtmlContentSpecified = true;
						}
						break;
					case "ConvertHtmlCodePageToUTF8":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							inst.ConvertHtmlCodePageToUTF8 = ParseBoolean(reader.Value);
							inst.ConvertHtmlCodePageToUTF8Specified = true;
						}
						break;
					case "InlineImageUrlTemplate":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							inst.InlineImageUrlTemplate = reader.Value;
						}
						break;
					case "BlockExternalImages":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							inst.BlockExternalImages = ParseBoolean(reader.Value);
							inst.BlockExternalImagesSpecified = true;
						}
						break;
					case "AddBlankTargetToLinks":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							inst.AddBlankTargetToLinks = ParseBoolean(reader.Value);
							inst.AddBlankTargetToLinksSpecified = true;
						}
						break;
					case "MaximumBodySize":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// Convert.ToInt32 throws FormatException on non-numeric text and
							// OverflowException outside Int32 range; for example "2147483648"
							// overflows, while "1024" sets 1024 and raises the flag.
							inst.MaximumBodySize = Convert.ToInt32(reader.Value);
							inst.MaximumBodySizeSpecified = true;
						}
						break;
					case "AdditionalProperties":
						{
							// The child list is read through a separate subtree reader. Children
							// with names other than the three path kinds are not added to the
							// list.
							System.Xml.XmlReader subtree_ = reader.ReadSubtree();
							System.Collections.Generic.List<PathToElement> _tmpList = new System.Collections.Generic.List<PathToElement>();
							while (IsElement(subtree_))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									string name_ = subtree_.LocalName;
									if (name_ == "ExtendedFieldURI")
									{
										_element_ExtendedFieldURI = PathToExtendedFieldSerializer.Create("ExtendedFieldURI");
										_tmpList.Add((PathToElement)_element_ExtendedFieldURI.Deserialize(subtree_.ReadSubtree()));
										SkipUnknown(reader, "ExtendedFieldURI");
									}
									else if (name_ == "FieldURI")
									{
										_element_FieldURI = PathToUnindexedFieldSerializer.Create("FieldURI");
										_tmpList.Add((PathToElement)_element_FieldURI.Deserialize(subtree_.ReadSubtree()));
										SkipUnknown(reader, "FieldURI");
									}
									else if (name_ == "IndexedFieldURI")
									{
										_element_IndexedFieldURI = PathToIndexedFieldSerializer.Create("IndexedFieldURI");
										_tmpList.Add((PathToElement)_element_IndexedFieldURI.Deserialize(subtree_.ReadSubtree()));
										SkipUnknown(reader, "IndexedFieldURI");
									}
								}
								MoveToContent(subtree_);
							}
							// The array replaces any earlier AdditionalProperties and keeps
							// document order; for example, FieldURI followed by ExtendedFieldURI
							// gives a two-element array in that order.
							inst.AdditionalProperties = _tmpList.ToArray();
						}
						break;
					}
				}
				if (IsMoveToAllowed) { MoveToContent(reader); }
			}
			while (ContinueLoop(reader));
		}
	}
}
