/*
 * Reads a GetUMCallDataRecordsResponseMessage from XML. A CDRData element is parsed by
 * CDRDataTypeContract over a subtree reader and stored in CDRData. Every other element or
 * attribute goes to the shared SerializableObjectContract. Contracts come from DataContractCache,
 * one per element name.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class GetUMCallDataRecordsResponseMessageContract : DataContractLocal<GetUMCallDataRecordsResponseMessage>
	{
		// Cached serializers
		private SerializableObjectContract _Base;
		private CDRDataTypeContract _CDRData;

		public static GetUMCallDataRecordsResponseMessageContract GetDataContract(string elementName)
		{
			var contract = DataContractCache.Find<GetUMCallDataRecordsResponseMessageContract>(elementName);
			if(contract == null)
			{
				contract = new GetUMCallDataRecordsResponseMessageContract(elementName);
				DataContractCache.Add(contract);
			}
			return contract;
		}

		public GetUMCallDataRecordsResponseMessageContract(string elementName) : base(elementName)
		{
			_Base = SerializableObjectContract.GetDataContract(null);
		}

		public override void ParseCore(XmlReader reader, GetUMCallDataRecordsResponseMessage instance)
		{
			if(BeginParse(reader))
				ReadNextNode(reader);

			// parse attributes and element contents
			do{
				if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch(reader.LocalName){
						case "CDRData":
							// The nested contract is looked up again for each CDRData element, by
							// the fixed name "CDRData" rather than by this contract's own element
							// name.
							_CDRData = CDRDataTypeContract.GetDataContract("CDRData");
							// A later CDRData element replaces the value read from an earlier one.
							instance.CDRData = _CDRData.Read(reader.ReadSubtree());
							SkipXmlElements(reader, "CDRData");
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
