/*
 * Fills an AddContactGroupRelation from XML by walking its nodes and routing each element or
 * attribute by local name. ContactId and GroupId are read by an ItemIdSerializer obtained from
 * ItemIdSerializer.Create, working over a subtree reader. Every other name goes to the
 * PropertiesElementSerializer built in the constructor. Create hands out one cached serializer per
 * element name.
 */
using System;
using System.Xml;

namespace Rebex.Mail.Ews.Xml
{
	internal class AddContactGroupRelationSerializer : QNameSerializerBase<AddContactGroupRelation> 
	{
		#region Common

		private PropertiesElementSerializer _propertiesWithIndexerSerializer;
		private ItemIdSerializer _itemIdSerializer;

		/// <summary>
		/// Returns the serializer cached for this element name, and constructs and registers a new
		/// one only when the cache lookup yields null.
		/// </summary>
		public static AddContactGroupRelationSerializer Create(string elementName)
		{
			AddContactGroupRelationSerializer instance = CacheManager.GetInstance<AddContactGroupRelationSerializer>(elementName);
			if (instance == null)
			{
				instance = new AddContactGroupRelationSerializer(elementName);
				CacheManager.AddInstance(instance);
			}

			return instance;
		}

		public AddContactGroupRelationSerializer(string elementName) : base(elementName)
		{
			_propertiesWithIndexerSerializer = PropertiesElementSerializer.Create(null);
		}

		#endregion

		public override void ReadXml(XmlReader reader, AddContactGroupRelation val)
		{
			// When PreReadXml returns true, unknown content is read before the field loop starts.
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
							// ReadSubtree limits the nested deserializer to the ContactId element
							// and its descendants. A repeated ContactId overwrites the earlier
							// value.
							val.ContactId = _itemIdSerializer.DeserializeObject(
								reader.ReadSubtree());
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
