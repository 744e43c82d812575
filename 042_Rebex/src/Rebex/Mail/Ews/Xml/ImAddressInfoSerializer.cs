/*
 * Maps the XML of an ImAddressInfo onto its properties, dispatching each element or attribute by
 * local name. TelUriAddress, ImContactSipUriAddress and ImTelephoneNumber copy their text; the
 * latter two go into SipUriAddress and TelephoneNumber. GroupId goes through an ItemIdSerializer
 * from Create, and all other names fall to a PropertiesElementSerializer.
 */
using System;
using System.Xml;

namespace Rebex.Mail.Ews.Xml
{
	internal class ImAddressInfoSerializer : QNameSerializerBase<ImAddressInfo> 
	{
		#region Common

		private PropertiesElementSerializer _propertiesWithIndexerSerializer;
		/// <summary>
		/// This field is null until a GroupId appears; each GroupId fetches the serializer again by
		/// that name.
		/// </summary>
		private ItemIdSerializer _itemIdSerializer;

		public static ImAddressInfoSerializer Create(string elementName)
		{
			ImAddressInfoSerializer instance = CacheManager.GetInstance<ImAddressInfoSerializer>(elementName);
			if (instance == null)
			{
				instance = new ImAddressInfoSerializer(elementName);
				CacheManager.AddInstance(instance);
			}

			return instance;
		}

		public ImAddressInfoSerializer(string elementName) : base(elementName)
		{
			_propertiesWithIndexerSerializer = PropertiesElementSerializer.Create(null);
		}

		#endregion

		public override void ReadXml(XmlReader reader, ImAddressInfo val)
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
						case "TelUriAddress":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								val.TelUriAddress = value;
							}
							break;
						case "ImContactSipUriAddress":
							// The XML name differs from the property here: ImContactSipUriAddress
							// fills SipUriAddress. A repeated element overwrites the earlier
							// value.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								val.SipUriAddress = value;
							}
							break;
						case "ImTelephoneNumber":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								val.TelephoneNumber = value;
							}
							break;
						case "GroupId":
							_itemIdSerializer = ItemIdSerializer.Create("GroupId");
							// The subtree reader restricts the ItemIdSerializer to the GroupId
							// element and what it contains.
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
