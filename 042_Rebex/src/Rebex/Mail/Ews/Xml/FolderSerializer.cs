/*
 * Reads a Folder from XML. The loop matches element or attribute nodes by local name, copies ID
 * text to Id, converts DisableReason text through EnumUtils.StringToEnum, and sends every other
 * name to the PropertiesElementSerializer. Create hands out one cached instance per element name.
 */
using System;
using System.Xml;

namespace Rebex.Mail.Ews.Xml
{
	internal class FolderSerializer : QNameSerializerBase<Folder> 
	{
		#region Common

		private PropertiesElementSerializer _propertiesWithIndexerSerializer;

		public static FolderSerializer Create(string elementName)
		{
			FolderSerializer instance = CacheManager.GetInstance<FolderSerializer>(elementName);
			if (instance == null)
			{
				instance = new FolderSerializer(elementName);
				CacheManager.AddInstance(instance);
			}

			return instance;
		}

		public FolderSerializer(string elementName) : base(elementName)
		{
			_propertiesWithIndexerSerializer = PropertiesElementSerializer.Create(null);
		}

		#endregion

		public override void ReadXml(XmlReader reader, Folder val)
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
						// The match is case-sensitive, so only the exact name ID lands here; a
						// spelling such as Id reaches the default branch.
						case "ID":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								val.Id = value;
							}
							break;
						case "DisableReason":
							// An empty DisableReason element leaves the property as it was, and no
							// conversion is attempted.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								val.DisableReason = EnumUtils.StringToEnum(value);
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
