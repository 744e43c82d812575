/*
 * Reads a GetUMCallSummaryType from XML by matching the local name of each element or attribute.
 * The dial plan and gateway identifiers are stored as raw text, and GroupRecordsBy goes through
 * UMCDRGroupByTypeConverter. Other names fall to the shared SerializableObjectContract.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class GetUMCallSummaryTypeContract : DataContractLocal<GetUMCallSummaryType>
	{
		// Cached serializers
		private SerializableObjectContract _Base;

		public static GetUMCallSummaryTypeContract GetDataContract(string elementName)
		{
			var contract = DataContractCache.Find<GetUMCallSummaryTypeContract>(elementName);
			if(contract == null)
			{
				contract = new GetUMCallSummaryTypeContract(elementName);
				DataContractCache.Add(contract);
			}
			return contract;
		}

		public GetUMCallSummaryTypeContract(string elementName) : base(elementName)
		{
			_Base = SerializableObjectContract.GetDataContract(null);
		}

		public override void ParseCore(XmlReader reader, GetUMCallSummaryType instance)
		{
			if(BeginParse(reader))
				ReadNextNode(reader);

			// parse attributes and element contents
			do{
				if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch(reader.LocalName){
						// The string match is ordinal and case-sensitive, so only a local name
						// spelled exactly "DailPlanGuid" fills DialPlanGuid. Any other spelling
						// reaches the default branch.
						case "DailPlanGuid":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								// For a start tag followed directly by its end tag, Read lands on
								// the end tag and the property becomes "". A self-closing tag
								// skips this block and leaves the property unchanged.
								reader.Read();
								var value = reader.Value;
								// The value is stored as text, not parsed as a Guid, so any string
								// is accepted.
								instance.DialPlanGuid = value;
							}
							break;
						case "GatewayGuid":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								reader.Read();
								var value = reader.Value;
								instance.GatewayGuid = value;
							}
							break;
						case "GroupRecordsBy":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								reader.Read();
								var value = reader.Value;
								instance.GroupRecordsBy = UMCDRGroupByTypeConverter.Parse(value);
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
