/*
 * Reads a SetImGroupType from XML. GroupId is parsed by GroupIdTypeContract over a subtree reader,
 * and NewDisplayName is kept as text. Any other element or attribute goes to the shared
 * SerializableObjectContract.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class SetImGroupTypeContract : DataContractLocal<SetImGroupType>
	{
		// Cached serializers
		private SerializableObjectContract _Base;
		private GroupIdTypeContract _GroupId;

		public static SetImGroupTypeContract GetDataContract(string elementName)
		{
			var contract = DataContractCache.Find<SetImGroupTypeContract>(elementName);
			if(contract == null)
			{
				contract = new SetImGroupTypeContract(elementName);
				DataContractCache.Add(contract);
			}
			return contract;
		}

		public SetImGroupTypeContract(string elementName) : base(elementName)
		{
			_Base = SerializableObjectContract.GetDataContract(null);
		}

		public override void ParseCore(XmlReader reader, SetImGroupType instance)
		{
			if(BeginParse(reader))
				ReadNextNode(reader);

			// parse attributes and element contents
			do{
				if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch(reader.LocalName){
						case "GroupId":
							// The nested contract is fetched by the fixed name "GroupId" each time
							// the element appears, and is stored in the field before use.
							_GroupId = GroupIdTypeContract.GetDataContract("GroupId");
							instance.GroupId = _GroupId.Read(reader.ReadSubtree());
							SkipXmlElements(reader, "GroupId");
							break;
						case "NewDisplayName":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								reader.Read();
								var value = reader.Value;
								// For <NewDisplayName></NewDisplayName>, Read lands on the end tag
								// and the name becomes "". A self-closing <NewDisplayName/> leaves
								// it unchanged.
								instance.NewDisplayName = value;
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
