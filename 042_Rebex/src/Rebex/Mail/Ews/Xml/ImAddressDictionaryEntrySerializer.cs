/*
 * Deserializes an ImAddressDictionaryEntry by dispatching each element or attribute met in the
 * MoveToNextElement loop on its local name. ImAddress and DisplayName are copied as text, and
 * GroupId is parsed by an ItemIdSerializer obtained from Create. The rest is delegated to a
 * PropertiesElementSerializer created once in the constructor.
 */
using System;
using System.Xml;

namespace Rebex.Mail.Ews.Xml
{
	internal class ImAddressDictionaryEntrySerializer : QNameSerializerBase<ImAddressDictionaryEntry> 
	{
		#region Common

		private PropertiesElementSerializer _propertiesWithIndexerSerializer;
		/// <summary>
		/// This field is set each time a GroupId is met rather than in the constructor, so it is
		/// null until the first GroupId.
		/// </summary>
		private ItemIdSerializer _itemIdSerializer;

		public static ImAddressDictionaryEntrySerializer Create(string elementName)
		{
			ImAddressDictionaryEntrySerializer instance = CacheManager.GetInstance<ImAddressDictionaryEntrySerializer>(elementName);
			if (instance == null)
			{
				instance = new ImAddressDictionaryEntrySerializer(elementName);
				CacheManager.AddInstance(instance);
			}

			return instance;
		}

		public ImAddressDictionaryEntrySerializer(string elementName) : base(elementName)
		{
			_propertiesWithIndexerSerializer = PropertiesElementSerializer.Create(null);
		}

		#endregion

		public override void ReadXml(XmlReader reader, ImAddressDictionaryEntry val)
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
						case "ImAddress":
							// Only the first node inside the element is read. <ImAddress/> has no
							// child, so it leaves ImAddress unchanged.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								val.ImAddress = value;
							}
							break;
						case "DisplayName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								val.DisplayName = value;
							}
							break;
						case "GroupId":
							_itemIdSerializer = ItemIdSerializer.Create("GroupId");
							val.GroupId = _itemIdSerializer.DeserializeObject(
								reader.ReadSubtree());
							// Called with the outer reader once the GroupId subtree reader has
							// been handed to the nested deserializer.
							EnsureNodeIsCorrectlyRead(reader, "GroupId");
							break;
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
