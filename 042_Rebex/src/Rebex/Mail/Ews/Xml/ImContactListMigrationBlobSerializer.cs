/*
 * Reads an ImContactListMigrationBlob from XML. It decodes the base64 text of the Manifest element
 * into bytes and passes every other element or attribute to the PropertiesElementSerializer.
 */
using System;
using System.Xml;

namespace Rebex.Mail.Ews.Xml
{
	internal class ImContactListMigrationBlobSerializer : QNameSerializerBase<ImContactListMigrationBlob> 
	{
		#region Common

		/// <summary>
		/// Handles every node the switch does not recognize. It is created once per instance with a
		/// null element name.
		/// </summary>
		private PropertiesElementSerializer _propertiesWithIndexerSerializer;

		public static ImContactListMigrationBlobSerializer Create(string elementName)
		{
			ImContactListMigrationBlobSerializer instance = CacheManager.GetInstance<ImContactListMigrationBlobSerializer>(elementName);
			if (instance == null)
			{
				instance = new ImContactListMigrationBlobSerializer(elementName);
				CacheManager.AddInstance(instance);
			}

			return instance;
		}

		public ImContactListMigrationBlobSerializer(string elementName) : base(elementName)
		{
			_propertiesWithIndexerSerializer = PropertiesElementSerializer.Create(null);
		}

		#endregion

		public override void ReadXml(XmlReader reader, ImContactListMigrationBlob val)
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
						case "Manifest":
							// An empty <Manifest/> leaves Manifest as it was. Otherwise the first
							// child node's text is decoded; for example, AQID becomes the bytes 1,
							// 2, 3. Text that is not valid base64 makes Convert.FromBase64String
							// throw FormatException.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								val.Manifest = System.Convert.FromBase64String(value);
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
