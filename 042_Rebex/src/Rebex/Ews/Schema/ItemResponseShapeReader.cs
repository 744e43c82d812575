/*
 * Parses an item response shape element, which holds two boolean switches, a body type and a list
 * of additional property paths. The booleans go through a local parser that accepts both numeric
 * and word forms. The path list is collected from the element's subtree, and each recognised path
 * kind is handed to its own cached reader.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Rebex;

namespace Rebex.Ews.Schema
{
	internal class ItemResponseShapeReader : XmlSerializableElement<ItemResponseShapeType>
	{
	/// <summary>
	/// Cached readers for the path kinds found in AdditionalProperties; each is reassigned from its
	/// pool whenever that kind is met.
	/// </summary>
	private IndexedFieldUriReader indexedFieldUriReader = null;
	private PathToElementReader pathReader = null;
	private ExtendedFieldUriReader extendedFieldUriReader = null;
	private FieldUriReader fieldUriReader = null;


		public static ItemResponseShapeReader GetReader(string elementName)
		{
			ItemResponseShapeReader obj = DynamicReaderCachePool.Get<ItemResponseShapeReader>(elementName);
			while (obj == null)
			{
				obj = new ItemResponseShapeReader(elementName);
				DynamicReaderCachePool.Add(obj);
			}
			return obj;
		}

		public ItemResponseShapeReader(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Accepts the XML boolean forms: after trimming, "1" gives true and "0" gives false, and
		/// any other text goes to Convert.ToBoolean, so " True " gives true while "yes" throws
		/// FormatException.
		/// </summary>
		private static bool ParseBoolean(string value)
		{
			string text = value.Trim();
			return text == "1" || (text != "0" && System.Convert.ToBoolean(text));
		}


		public override void ReadXml(XmlReader reader, ItemResponseShapeType owner)
		{
			bool replay = MoveToContent(reader);
			if (replay)
				SkipUnknownElement(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						#region IncludeMimeContent
						case "IncludeMimeContent":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								// IncludeMimeContentSpecified is set only after ParseBoolean
								// returns, so a value that throws leaves the flag as it was.
								owner.IncludeMimeContent = ParseBoolean(strValue);
								owner.IncludeMimeContentSpecified = true;
							}
							break;
						}
						#endregion

						#region BodyType
						case "BodyType":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								// BodyTypeConverter turns the text into the enum value; an empty
								// element leaves both BodyType and its flag unchanged.
								owner.BodyType = BodyTypeConverter.Parse(strValue);
								owner.BodyTypeSpecified = true;
							}
							break;
						}
						#endregion

						#region FilterHtmlContent
						case "FilterHtmlContent":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								owner.FilterHtmlContent = ParseBoolean(strValue);
								owner.FilterHtmlContentSpecified = true;
							}
							break;
						}
						#endregion

						#region AdditionalProperties
						case "AdditionalProperties":
						{
							// All recognised path entries share one list typed by their common
							// base and kept in document order; the list becomes the
							// AdditionalProperties array even when nothing matched.
							System.Collections.Generic.List<BasePathToElementType> list = new System.Collections.Generic.List<BasePathToElementType>();
							System.Xml.XmlReader collectionReader = reader.ReadSubtree();
							while (MoveToNextItem(collectionReader))
							{
								if ((reader.NodeType == XmlNodeType.Element))
								{
									string colElementName = collectionReader.LocalName;
									switch (colElementName)
									{
										#region IndexedFieldURI
										case "IndexedFieldURI":
										{
											indexedFieldUriReader = IndexedFieldUriReader.GetReader("IndexedFieldURI");
											list.Add(indexedFieldUriReader.ReadXmlElement(collectionReader.ReadSubtree()));
											SkipOneElement(reader, "IndexedFieldURI");
											break;
										}
										#endregion

										#region Path
										case "Path":
										{
											break;
										}
										#endregion

										#region ExtendedFieldURI
										case "ExtendedFieldURI":
										{
											extendedFieldUriReader = ExtendedFieldUriReader.GetReader("ExtendedFieldURI");
											list.Add(extendedFieldUriReader.ReadXmlElement(collectionReader.ReadSubtree()));
											SkipOneElement(reader, "ExtendedFieldURI");
											break;
										}
										#endregion

										#region FieldURI
										case "FieldURI":
										{
											fieldUriReader = FieldUriReader.GetReader("FieldURI");
											list.Add(fieldUriReader.ReadXmlElement(collectionReader.ReadSubtree()));
											SkipOneElement(reader, "FieldURI");
											break;
										}
										#endregion
									}
								}
								// Runs after every item, matched or not, before MoveToNextItem is
								// asked for the next one.
								SkipUnknownElement(collectionReader);
							}
							owner.AdditionalProperties = list.ToArray();
							break;
						}
						#endregion
					}
				}
				if (SkipRemaining)
					SkipUnknownElement(reader);
			}
			while (MoveToNextElement(reader));
		}
	}
}
