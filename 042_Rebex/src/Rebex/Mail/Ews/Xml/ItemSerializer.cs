/*
 * Reads an Item from XML with a node loop that handles only ExtendedProperties itself. Its
 * ExtendedProperty children are deserialized one by one through a subtree reader by an
 * ExtendedPropertySerializer from Create, then collected into the Item's ExtendedProperties array.
 * Every other element or attribute is delegated to the PropertiesElementSerializer.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Mail.Ews.Xml
{
	internal class ItemSerializer : QNameSerializerBase<Item> 
	{
		#region Common

		private PropertiesElementSerializer _propertiesWithIndexerSerializer;
		/// <summary>
		/// This field stays null until the first ExtendedProperty child is met, then holds the
		/// instance returned by Create for that name.
		/// </summary>
		private ExtendedPropertySerializer _extendedPropertySerializer;

		public static ItemSerializer Create(string elementName)
		{
			ItemSerializer instance = CacheManager.GetInstance<ItemSerializer>(elementName);
			if (instance == null)
			{
				instance = new ItemSerializer(elementName);
				CacheManager.AddInstance(instance);
			}

			return instance;
		}

		public ItemSerializer(string elementName) : base(elementName)
		{
			_propertiesWithIndexerSerializer = PropertiesElementSerializer.Create(null);
		}

		#endregion

		public override void ReadXml(XmlReader reader, Item val)
		{
			if (PreReadXml(reader))
			{
				ReadUnknownParts(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ExtendedProperties":
						{
							// ReadSubtree keeps the inner loop from reading past the
							// ExtendedProperties end tag.
							XmlReader subtreeReader = reader.ReadSubtree();
							List<ExtendedProperty> tempArray = new List<ExtendedProperty>();
							while (IterateElementNodes(subtreeReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtreeReader.LocalName == "ExtendedProperty")
									{
										_extendedPropertySerializer = ExtendedPropertySerializer.Create("ExtendedProperty");
										tempArray.Add(_extendedPropertySerializer.DeserializeObject(subtreeReader.ReadSubtree()));
										EnsureNodeIsCorrectlyRead(reader, "ExtendedProperty");
									}
								}
								ReadUnknownParts(subtreeReader);
							}

							// An ExtendedProperties element with no ExtendedProperty children sets
							// an empty array rather than null, and a second such element replaces
							// the first array.
							val.ExtendedProperties = tempArray.ToArray();
							break;
						}
						default:
							_propertiesWithIndexerSerializer.ReadXml(reader, val);
							break;
					}
				}

				if (ShouldReadUnknownParts)
				{
					ReadUnknownParts(reader);
				}
			}
			while (MoveToNextElement(reader));
		}
	}
}
