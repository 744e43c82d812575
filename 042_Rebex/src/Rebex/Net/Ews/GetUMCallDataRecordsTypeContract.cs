/*
 * Reads a GetUMCallDataRecordsType request from XML, one node at a time. Scalar elements are
 * converted from their text: the two date-times through XmlConvert, Offset and NumberOfRecords as
 * Int32, and FilterBy through its converter, while UserLegacyExchangeDN is kept as text. Unknown
 * names go to the shared SerializableObjectContract. The date-times, Offset and NumberOfRecords
 * each set a paired Specified flag, and only after their conversion succeeds.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class GetUMCallDataRecordsTypeContract : DataContractLocal<GetUMCallDataRecordsType>
	{
		// Cached serializers
		private SerializableObjectContract _Base;

		public static GetUMCallDataRecordsTypeContract GetDataContract(string elementName)
		{
			var contract = DataContractCache.Find<GetUMCallDataRecordsTypeContract>(elementName);
			if(contract == null)
			{
				contract = new GetUMCallDataRecordsTypeContract(elementName);
				DataContractCache.Add(contract);
			}
			return contract;
		}

		public GetUMCallDataRecordsTypeContract(string elementName) : base(elementName)
		{
			_Base = SerializableObjectContract.GetDataContract(null);
		}

		public override void ParseCore(XmlReader reader, GetUMCallDataRecordsType instance)
		{
			if(BeginParse(reader))
				ReadNextNode(reader);

			// parse attributes and element contents
			do{
				if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch(reader.LocalName){
						case "StartDateTime":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								reader.Read();
								var value = reader.Value;
								// XmlConvert.ToDateTime ignores the culture and keeps a UTC value
								// such as "2020-01-01T00:00:00Z" in UTC.
								instance.StartDateTime = XmlConvert.ToDateTime(value,
									XmlDateTimeSerializationMode.RoundtripKind);
								// The flag is set after the conversion, so text that XmlConvert
								// rejects throws FormatException while the flag is still false. A
								// self-closing <StartDateTime/> leaves both the value and the flag
								// untouched.
								instance.StartDateTimeSpecified = true;
							}
							break;
						case "EndDateTime":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								reader.Read();
								var value = reader.Value;
								// With RoundtripKind, text without an offset gives Kind
								// Unspecified. Text with an offset such as "+02:00" is converted
								// to local time with Kind Local.
								instance.EndDateTime = XmlConvert.ToDateTime(value,
									XmlDateTimeSerializationMode.RoundtripKind);
								instance.EndDateTimeSpecified = true;
							}
							break;
						case "Offset":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								reader.Read();
								var value = reader.Value;
								// Convert.ToInt32 allows surrounding whitespace and a sign. "abc"
								// throws FormatException and "2147483648" throws
								// OverflowException, each before OffsetSpecified is set.
								instance.Offset = Convert.ToInt32(value);
								instance.OffsetSpecified = true;
							}
							break;
						case "NumberOfRecords":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								reader.Read();
								var value = reader.Value;
								// Follows the same rules as Offset: a value that fails to convert
								// leaves NumberOfRecordsSpecified false.
								instance.NumberOfRecords = Convert.ToInt32(value);
								instance.NumberOfRecordsSpecified = true;
							}
							break;
						case "UserLegacyExchangeDN":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								reader.Read();
								var value = reader.Value;
								// The text is kept as given, with no checks.
								instance.UserLegacyExchangeDN = value;
							}
							break;
						case "FilterBy":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								reader.Read();
								var value = reader.Value;
								instance.FilterBy = UMCDRFilterByTypeConverter.Parse(value);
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
