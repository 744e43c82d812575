/*
 * Fills a RemoveContactGroupRelation from XML by matching each element or attribute the
 * MoveToNextElement loop visits by local name. ContactId and GroupId are deserialized as item ids
 * by ItemIdSerializer instances obtained from Create under those names. Anything else goes to a
 * PropertiesElementSerializer created in the constructor.
 */
using System;
using System.Xml;

namespace Rebex.Mail.Ews.Xml
{
	internal class RemoveContactGroupRelationSerializer : QNameSerializerBase<RemoveContactGroupRelation> 
	{
		#region Common

		private PropertiesElementSerializer _propertiesWithIndexerSerializer;
		/// <summary>
		/// Reassigned on every ContactId or GroupId, so after a read this field holds whichever of
		/// the two was seen last.
		/// </summary>
		private ItemIdSerializer _itemIdSerializer;

		public static RemoveContactGroupRelationSerializer Create(string elementName)
		{
			RemoveContactGroupRelationSerializer instance = CacheManager.GetInstance<RemoveContactGroupRelationSerializer>(elementName);
			if (instance == null)
			{
				instance = new RemoveContactGroupRelationSerializer(elementName);
				CacheManager.AddInstance(instance);
			}

			return instance;
		}

		public RemoveContactGroupRelationSerializer(string elementName) : base(elementName)
		{
			_propertiesWithIndexerSerializer = PropertiesElementSerializer.Create(null);
		}

		#endregion

		public override void ReadXml(XmlReader reader, RemoveContactGroupRelation val)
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
						case "ContactId":
							_itemIdSerializer = ItemIdSerializer.Create("ContactId");
							val.ContactId = _itemIdSerializer.DeserializeObject(
								reader.ReadSubtree());
							// Receives the outer reader and the element name after the ContactId
							// subtree has been passed to the nested deserializer.
							EnsureNodeIsCorrectlyRead(reader, "ContactId");
							break;
						case "GroupId":
							_itemIdSerializer = ItemIdSerializer.Create("GroupId");
							val.GroupId = _itemIdSerializer.DeserializeObject(
								reader.ReadSubtree());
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
