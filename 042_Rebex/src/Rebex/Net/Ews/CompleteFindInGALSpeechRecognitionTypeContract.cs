/*
 * Reads a CompleteFindInGALSpeechRecognitionType from XML and routes each element or attribute by
 * its local name. RecognitionId goes to a nested contract through a subtree reader. AudioData is
 * decoded from base64 text. Any other name goes to the shared SerializableObjectContract.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class CompleteFindInGALSpeechRecognitionTypeContract : DataContractLocal<CompleteFindInGALSpeechRecognitionType>
	{
		// Cached serializers
		private SerializableObjectContract _Base;
		private RecognitionIdTypeContract _RecognitionId;

		/// <summary>
		/// Returns the contract cached under this element name, or builds and registers a new one
		/// when Find returns null.
		/// </summary>
		public static CompleteFindInGALSpeechRecognitionTypeContract GetDataContract(string elementName)
		{
			var contract = DataContractCache.Find<CompleteFindInGALSpeechRecognitionTypeContract>(elementName);
			if(contract == null)
			{
				contract = new CompleteFindInGALSpeechRecognitionTypeContract(elementName);
				DataContractCache.Add(contract);
			}
			return contract;
		}

		public CompleteFindInGALSpeechRecognitionTypeContract(string elementName) : base(elementName)
		{
			_Base = SerializableObjectContract.GetDataContract(null);
		}

		public override void ParseCore(XmlReader reader, CompleteFindInGALSpeechRecognitionType instance)
		{
			if(BeginParse(reader))
				ReadNextNode(reader);

			// parse attributes and element contents
			do{
				if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch(reader.LocalName){
						case "RecognitionId":
							_RecognitionId = RecognitionIdTypeContract.GetDataContract("RecognitionId");
							// ReadSubtree limits the nested contract to this element and its
							// descendants.
							instance.RecognitionId = _RecognitionId.Read(reader.ReadSubtree());
							SkipXmlElements(reader, "RecognitionId");
							break;
						case "AudioData":
							// just read the value
							if(!reader.IsEmptyElement)
							{
								// A self-closing <AudioData/> skips this block, so AudioData keeps
								// its prior value. For <AudioData></AudioData>, Read lands on the
								// end tag, Value is "", and FromBase64String returns an empty
								// array. Text that is not valid base64 throws FormatException.
								reader.Read();
								var value = reader.Value;
								instance.AudioData = Convert.FromBase64String(value);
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
