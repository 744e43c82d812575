/*
 * Populates a PersonaEmailAddress from XML. The loop takes the text of a DisplayName element into
 * DisplayName and routes every other element or attribute, by local name, to the
 * PropertiesElementSerializer. Create returns one cached serializer per element name.
 */
using System;
using System.Xml;

namespace Rebex.Mail.Ews.Xml
{
	internal class PersonaEmailAddressSerializer : QNameSerializerBase<PersonaEmailAddress> 
	{
		#region Common

		private PropertiesElementSerializer _propertiesWithIndexerSerializer;

		public static PersonaEmailAddressSerializer Create(string elementName)
		{
			PersonaEmailAddressSerializer instance = CacheManager.GetInstance<PersonaEmailAddressSerializer>(elementName);
			if (instance == null)
			{
				instance = new PersonaEmailAddressSerializer(elementName);
				CacheManager.AddInstance(instance);
			}

			return instance;
		}

		public PersonaEmailAddressSerializer(string elementName) : base(elementName)
		{
			_propertiesWithIndexerSerializer = PropertiesElementSerializer.Create(null);
		}

		#endregion

		public override void ReadXml(XmlReader reader, PersonaEmailAddress val)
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
						case "DisplayName":
							// An empty <DisplayName/> leaves DisplayName unchanged. For
							// <DisplayName>Team</DisplayName>, Read lands on the text node and
							// DisplayName becomes Team.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								val.DisplayName = value;
							}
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
