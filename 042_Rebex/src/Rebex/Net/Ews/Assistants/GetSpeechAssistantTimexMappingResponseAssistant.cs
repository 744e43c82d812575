/*
 * Reads a GetSpeechAssistantTimexMappingResponse. A nested RecognitionId element is parsed by its
 * own assistant over a subtree reader, and AudioData text is decoded from Base64 into bytes. The
 * rest goes to the shared response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class GetSpeechAssistantTimexMappingResponseAssistant : ResponseAssistant<GetSpeechAssistantTimexMappingResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;
		/// <summary>
		/// Not set by the constructor. It is filled from the cache each time a RecognitionId
		/// element is met, and stays on this shared instance afterwards.
		/// </summary>
		private RecognitionIdAssistant recognitionIdAssistant;

		public static GetSpeechAssistantTimexMappingResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			GetSpeechAssistantTimexMappingResponseAssistant pcrasistant = AssistantCache.Get<GetSpeechAssistantTimexMappingResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new GetSpeechAssistantTimexMappingResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public GetSpeechAssistantTimexMappingResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, GetSpeechAssistantTimexMappingResponse response)
		{
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "RecognitionId":
							recognitionIdAssistant = RecognitionIdAssistant.GetInstance("RecognitionId");
							// ReadSubtree limits the nested assistant to this element and its
							// descendants. SkipToEndElement is then called on the outer reader
							// with the same name before the loop advances.
							response.RecognitionId = recognitionIdAssistant.Read(reader.ReadSubtree());
							SkipToEndElement(reader, "RecognitionId");
							break;
						case "AudioData":
							if (reader.IsEmptyElement) break;
							reader.Read();
							// Convert.FromBase64String throws FormatException when the text is not
							// valid Base64, for example "abc", whose length is not a multiple of
							// four.
							response.AudioData = Convert.FromBase64String(reader.Value);
							break;
						default:
							this.responseMessageAssistant.ReadElement(reader, response);
							break;
					}
				}

				if (AdvanceAfterElement)
					Advance(reader);
			} while (ReadNext(reader));
		}
	}
}
