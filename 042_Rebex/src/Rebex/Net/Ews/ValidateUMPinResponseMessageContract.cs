/*
 * Reads a ValidateUMPinResponseMessage from XML. PinInfo is parsed by PinInfoTypeContract over a
 * subtree reader, and UserUMMailboxPolicyGuid is kept as text. Other element or attribute names go
 * to the shared SerializableObjectContract.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class ValidateUMPinResponseMessageContract : DataContractLocal<ValidateUMPinResponseMessage>
	{
		// Cached serializers
		private SerializableObjectContract _Base;
		private PinInfoTypeContract _PinInfo;

		public static ValidateUMPinResponseMessageContract GetDataContract(string elementName)
		{
			var contract = DataContractCache.Find<ValidateUMPinResponseMessageContract>(elementName);
			if(contract == null)
			{
				contract = new ValidateUMPinResponseMessageContract(elementName);
				DataContractCache.Add(contract);
			}
			return contract;
		}

		public ValidateUMPinResponseMessageContract(string elementName) : base(elementName)
		{
			_Base = SerializableObjectContract.GetDataContract(null);
		}

		public override void ParseCore(XmlReader reader, ValidateUMPinResponseMessage instance)
		{
			if(BeginParse(reader))
				ReadNextNode(reader);

			// parse attributes and element contents
			do{
				if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch(reader.LocalName){
						case "PinInfo":
							// The nested contract is looked up by the fixed name "PinInfo" each
							// time the element appears, then kept in _PinInfo.
							_PinInfo = PinInfoTypeContract.GetDataContract("PinInfo");
							// A second PinInfo element overwrites the result read from the first.
							instance.PinInfo = _PinInfo.Read(reader.ReadSubtree());
							SkipXmlElements(reader, "PinInfo");
							break;
						case "UserUMMailboxPolicyGuid":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								reader.Read();
								var value = reader.Value;
								// A self-closing element leaves the property unchanged, while an
								// open-and-close pair with no text sets it to "".
								instance.UserUMMailboxPolicyGuid = value;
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
