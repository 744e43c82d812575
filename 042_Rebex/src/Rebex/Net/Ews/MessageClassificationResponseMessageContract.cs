/*
 * Reads a MessageClassificationResponseMessage from XML into the one instance passed in. PinInfo
 * is parsed by PinInfoTypeContract over a subtree reader, and UserUMMailboxPolicyGuid is kept as
 * text. Any other element or attribute goes to the shared SerializableObjectContract.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class MessageClassificationResponseMessageContract : DataContractLocal<MessageClassificationResponseMessage>
	{
		// Cached serializers
		private SerializableObjectContract _Base;
		private PinInfoTypeContract _PinInfo;

		public static MessageClassificationResponseMessageContract GetDataContract(string elementName)
		{
			var contract = DataContractCache.Find<MessageClassificationResponseMessageContract>(elementName);
			if(contract == null)
			{
				contract = new MessageClassificationResponseMessageContract(elementName);
				DataContractCache.Add(contract);
			}
			return contract;
		}

		public MessageClassificationResponseMessageContract(string elementName) : base(elementName)
		{
			// The base contract is fetched once here, while _PinInfo is filled in only when a
			// PinInfo element is met.
			_Base = SerializableObjectContract.GetDataContract(null);
		}

		public override void ParseCore(XmlReader reader, MessageClassificationResponseMessage instance)
		{
			if(BeginParse(reader))
				ReadNextNode(reader);

			// parse attributes and element contents
			do{
				if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch(reader.LocalName){
						case "PinInfo":
							_PinInfo = PinInfoTypeContract.GetDataContract("PinInfo");
							// ReadSubtree gives the nested contract a reader bounded by the end
							// tag of this element.
							instance.PinInfo = _PinInfo.Read(reader.ReadSubtree());
							SkipXmlElements(reader, "PinInfo");
							break;
						case "UserUMMailboxPolicyGuid":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								reader.Read();
								var value = reader.Value;
								// The value is stored as raw text, without Guid parsing.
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
