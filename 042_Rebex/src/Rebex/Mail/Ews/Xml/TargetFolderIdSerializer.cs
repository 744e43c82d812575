/*
 * Reads a TargetFolderId from XML by looping over nodes. It copies the text of an ID element into
 * Id and delegates every other element or attribute to the PropertiesElementSerializer set up in
 * the constructor.
 */
using System;
using System.Xml;

namespace Rebex.Mail.Ews.Xml
{
	internal class TargetFolderIdSerializer : QNameSerializerBase<TargetFolderId> 
	{
		#region Common

		private PropertiesElementSerializer _propertiesWithIndexerSerializer;

		public static TargetFolderIdSerializer Create(string elementName)
		{
			TargetFolderIdSerializer instance = CacheManager.GetInstance<TargetFolderIdSerializer>(elementName);
			if (instance == null)
			{
				instance = new TargetFolderIdSerializer(elementName);
				CacheManager.AddInstance(instance);
			}

			return instance;
		}

		public TargetFolderIdSerializer(string elementName) : base(elementName)
		{
			_propertiesWithIndexerSerializer = PropertiesElementSerializer.Create(null);
		}

		#endregion

		public override void ReadXml(XmlReader reader, TargetFolderId val)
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
						case "ID":
							// ID is matched exactly and case-sensitively. An empty <ID/> leaves Id
							// unchanged; otherwise Read moves to the first child node, whose Value
							// becomes Id.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								val.Id = value;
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
