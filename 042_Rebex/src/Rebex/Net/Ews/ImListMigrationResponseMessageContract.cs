/*
 * Reads an ImListMigrationResponseMessage from XML. The text of the ImListMigrationCompleted
 * element is converted to a Boolean, and every other element or attribute goes to the shared
 * SerializableObjectContract.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class ImListMigrationResponseMessageContract : DataContractLocal<ImListMigrationResponseMessage>
	{
		// Cached serializers
		private SerializableObjectContract _Base;

		public static ImListMigrationResponseMessageContract GetDataContract(string elementName)
		{
			var contract = DataContractCache.Find<ImListMigrationResponseMessageContract>(elementName);
			if(contract == null)
			{
				contract = new ImListMigrationResponseMessageContract(elementName);
				DataContractCache.Add(contract);
			}
			return contract;
		}

		public ImListMigrationResponseMessageContract(string elementName) : base(elementName)
		{
			_Base = SerializableObjectContract.GetDataContract(null);
		}

		public override void ParseCore(XmlReader reader, ImListMigrationResponseMessage instance)
		{
			if(BeginParse(reader))
				ReadNextNode(reader);

			// parse attributes and element contents
			do{
				if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch(reader.LocalName){
						case "ImListMigrationCompleted":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								// A self-closing element skips this block, leaving the value at
								// its prior setting.
								reader.Read();
								var value = reader.Value;
								// Convert.ToBoolean accepts "true" or "false" in any letter case,
								// with surrounding whitespace. Any other text, "1" included,
								// throws FormatException. An open-and-close pair with no text
								// gives "", which also throws.
								instance.ImListMigrationCompleted = Convert.ToBoolean(value);
							}
							break;
						default:
							_Base.ParseContentsFrom(reader, instance);
							break;
					}
				}
				if(NodePending)
					ReadNextNode(reader);
			}while(MoveToNextNode(reader));
		}
	}
}
