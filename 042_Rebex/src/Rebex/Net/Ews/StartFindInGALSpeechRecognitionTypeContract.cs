/*
 * Reads a StartFindInGALSpeechRecognitionType from XML. The four recognized elements, Culture,
 * TimeZone, UserObjectGuid and TenantGuid, are copied as raw text without validation. Every other
 * element or attribute goes to the shared SerializableObjectContract. Matching is by local name,
 * so namespace prefixes do not affect which case runs.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class StartFindInGALSpeechRecognitionTypeContract : DataContractLocal<StartFindInGALSpeechRecognitionType>
	{
		// Cached serializers
		private SerializableObjectContract _Base;

		public static StartFindInGALSpeechRecognitionTypeContract GetDataContract(string elementName)
		{
			var contract = DataContractCache.Find<StartFindInGALSpeechRecognitionTypeContract>(elementName);
			if(contract == null)
			{
				contract = new StartFindInGALSpeechRecognitionTypeContract(elementName);
				DataContractCache.Add(contract);
			}
			return contract;
		}

		public StartFindInGALSpeechRecognitionTypeContract(string elementName) : base(elementName)
		{
			_Base = SerializableObjectContract.GetDataContract(null);
		}

		public override void ParseCore(XmlReader reader, StartFindInGALSpeechRecognitionType instance)
		{
			if(BeginParse(reader))
				ReadNextNode(reader);

			// parse attributes and element contents
			do{
				if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch(reader.LocalName){
						case "Culture":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								// Read moves to the first child of the element. reader.Value is
								// that child's text, or "" when the child is the end tag of an
								// element written as open and close tags.
								reader.Read();
								var value = reader.Value;
								instance.Culture = value;
							}
							break;
						case "TimeZone":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								reader.Read();
								var value = reader.Value;
								// The value is kept as the text given, not converted to a time
								// zone object.
								instance.TimeZone = value;
							}
							break;
						case "UserObjectGuid":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								reader.Read();
								var value = reader.Value;
								// The value is not parsed as a Guid, so malformed text is stored
								// unchanged.
								instance.UserObjectGuid = value;
							}
							break;
						case "TenantGuid":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								reader.Read();
								var value = reader.Value;
								// The same rule as UserObjectGuid applies: any text is stored as
								// is.
								instance.TenantGuid = value;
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
