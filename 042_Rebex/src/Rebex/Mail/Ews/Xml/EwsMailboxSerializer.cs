/*
 * Populates an EwsMailbox from XML by looping over nodes with MoveToNextElement and matching each
 * element or attribute by local name. SmtpAddress and DisplayName copy their text into SmtpAddress
 * and Name. Anything else is passed to the PropertiesElementSerializer built in the constructor.
 */
using System;
using System.Xml;

namespace Rebex.Mail.Ews.Xml
{
	internal class EwsMailboxSerializer : QNameSerializerBase<EwsMailbox> 
	{
		#region Common

		private PropertiesElementSerializer _propertiesWithIndexerSerializer;

		public static EwsMailboxSerializer Create(string elementName)
		{
			EwsMailboxSerializer instance = CacheManager.GetInstance<EwsMailboxSerializer>(elementName);
			if (instance == null)
			{
				instance = new EwsMailboxSerializer(elementName);
				CacheManager.AddInstance(instance);
			}

			return instance;
		}

		public EwsMailboxSerializer(string elementName) : base(elementName)
		{
			_propertiesWithIndexerSerializer = PropertiesElementSerializer.Create(null);
		}

		#endregion

		public override void ReadXml(XmlReader reader, EwsMailbox val)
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
						case "SmtpAddress":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								val.SmtpAddress = value;
							}
							break;
						case "DisplayName":
							// An empty <DisplayName/> leaves Name untouched. For
							// <DisplayName>Sales</DisplayName>, Read moves onto the text node and
							// Name becomes Sales.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								val.Name = value;
							}
							break;
						default:
							_propertiesWithIndexerSerializer.ReadXml(reader, val);
							break;
					}
				}

				// ReadUnknownParts runs after every node, handled or not, whenever
				// ShouldReadUnknownParts is true.
				if (ShouldReadUnknownParts)
				{
					ReadUnknownParts(reader);
				}
			}
			while (MoveToNextElement(reader));
		}
	}
}
