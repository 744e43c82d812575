/*
 * Reads a ResetUMMailboxType from XML. The text of the KeepProperties element becomes a Boolean,
 * and every other element or attribute goes to the shared SerializableObjectContract.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class ResetUMMailboxTypeContract : DataContractLocal<ResetUMMailboxType>
	{
		// Cached serializers
		private SerializableObjectContract _Base;

		public static ResetUMMailboxTypeContract GetDataContract(string elementName)
		{
			var contract = DataContractCache.Find<ResetUMMailboxTypeContract>(elementName);
			if(contract == null)
			{
				contract = new ResetUMMailboxTypeContract(elementName);
				DataContractCache.Add(contract);
			}
			return contract;
		}

		public ResetUMMailboxTypeContract(string elementName) : base(elementName)
		{
			_Base = SerializableObjectContract.GetDataContract(null);
		}

		public override void ParseCore(XmlReader reader, ResetUMMailboxType instance)
		{
			if(BeginParse(reader))
				ReadNextNode(reader);

			// parse attributes and element contents
			do{
				if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch(reader.LocalName){
						case "KeepProperties":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								// The XML forms "1" and "0" are read first; Convert.ToBoolean
								// accepts only "True" or "False" in any case.
								reader.Read();
								var value = reader.Value.Trim();
								// The text is trimmed first, so " 0 " becomes "0". The first test
								// then fails, value != "0" is false, and && short-circuits to
								// false without calling Convert. "TRUE" reaches Convert.ToBoolean
								// and gives true, while "yes" throws FormatException.
								instance.KeepProperties = value == "1"
									|| (value != "0" && Convert.ToBoolean(value));
							}
							break;
						default:
							// Any other name is parsed by the base contract into the same
							// instance.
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
