/*
 * Fills an ItemResponseShape from XML: whether MIME content is included, the body type, HTML
 * filtering and the list of extra properties to return. Boolean flags go through ParseBoolean.
 * AdditionalProperties is drained through a sub-reader. Each IndexedFieldURI, ExtendedFieldURI or
 * FieldURI child is parsed by its own parser from ParserDispatcher and cast to BasePath, and the
 * collected paths keep document order.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class ItemResponseShapeXmlParser_03320 : ObjectXmlParser<ItemResponseShape>
	{
		IndexedFieldUriXmlParser_01930 indexedFieldItemParser;
		ExtendedFieldUriXmlParser_01940 extendedFieldItemParser;
		FieldUriXmlParser_01950 fieldItemParser;

		public static ItemResponseShapeXmlParser_03320 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<ItemResponseShapeXmlParser_03320>(localName);
			if (res == null) {
				res = new ItemResponseShapeXmlParser_03320(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public ItemResponseShapeXmlParser_03320(string parser_local_name) : base(parser_local_name)
		{
		}

		/// <summary>
		/// Trims the text, maps "1" to true and "0" to false, and leaves every other value to
		/// Convert.ToBoolean.
		/// </summary>
		private static bool ParseBoolean(string value)
		{
			string text = value.Trim();
			// For " 1 " the trim gives "1" and the result is true, while "0" short-circuits to
			// false. "yes" reaches Convert.ToBoolean, which throws FormatException.
			return text == "1" || (text != "0" && Convert.ToBoolean(text));
		}

		public override void Parse(XmlReader reader, ItemResponseShape result)
		{
			if (IsSchemaVersion(reader)) {
				SkipNode(reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					XmlReader additional_properties_items_reader;
					List<BasePath> additional_properties_items;

					switch (reader.LocalName) {
						case "IncludeMimeContent":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// ParseBoolean accepts "1" or "0", and "True" or "False" compared
								// without regard to case.
								result.includeMimeContentProperty = ParseBoolean(str_value);
								result.includeMimeContentPropertyEnabled = true;
							}
							break;

						case "BodyType":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// BodyTypeExtensions.ParseXml maps the text before the flag line
								// runs, so if it throws, the flag keeps its prior state.
								result.bodyTypeProperty = BodyTypeExtensions.ParseXml(str_value);
								result.bodyTypePropertyEnabled = true;
							}
							break;

						case "FilterHtmlContent":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// Same parsing as IncludeMimeContent; the Enabled flag is set only
								// when ParseBoolean returns.
								result.filterHtmlContentProperty = ParseBoolean(str_value);
								result.filterHtmlContentPropertyEnabled = true;
							}
							break;

						case "AdditionalProperties":
							additional_properties_items_reader = reader.ReadSubtree();
							additional_properties_items = new List<BasePath>();
							while (ReadNextItem(additional_properties_items_reader)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (additional_properties_items_reader.LocalName) {
										case "IndexedFieldURI":
											// Each field-path parser field is refetched on every
											// match, so it holds only the latest instance.
											indexedFieldItemParser = IndexedFieldUriXmlParser_01930.GetInstance("IndexedFieldURI");
											additional_properties_items.Add((BasePath) indexedFieldItemParser.Parse(additional_properties_items_reader.ReadSubtree()));
											SkipNode(reader, "IndexedFieldURI");
											break;

										case "ExtendedFieldURI":
											extendedFieldItemParser = ExtendedFieldUriXmlParser_01940.GetInstance("ExtendedFieldURI");
											additional_properties_items.Add((BasePath) extendedFieldItemParser.Parse(additional_properties_items_reader.ReadSubtree()));
											SkipNode(reader, "ExtendedFieldURI");
											break;

										case "FieldURI":
											fieldItemParser = FieldUriXmlParser_01950.GetInstance("FieldURI");
											additional_properties_items.Add((BasePath) fieldItemParser.Parse(additional_properties_items_reader.ReadSubtree()));
											SkipNode(reader, "FieldURI");
											break;

									}
								}
								SkipNode(additional_properties_items_reader);
							}
							// Replaces any earlier array; a list with no recognized field-path
							// children yields an empty array.
							result.additionalPropertiesProperty = additional_properties_items.ToArray();
							break;

					}
				}

				if (IsSecureMode) {
					SkipNode(reader);
				}
			} while (Read(reader));
		}
	}
}
