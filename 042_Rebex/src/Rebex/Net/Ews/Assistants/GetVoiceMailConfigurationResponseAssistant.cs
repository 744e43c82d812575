/*
 * Reads a GetVoiceMailConfigurationResponse, whose only own case is a nested CDRData element
 * parsed by a CDRDataAssistant over a subtree reader. Everything else goes to the shared
 * response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class GetVoiceMailConfigurationResponseAssistant : ResponseAssistant<GetVoiceMailConfigurationResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;
		/// <summary>
		/// Assigned inside ReadElements from the cache, not in the constructor.
		/// </summary>
		private CDRDataAssistant cdrDataAssistant;

		public static GetVoiceMailConfigurationResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			GetVoiceMailConfigurationResponseAssistant pcrasistant = AssistantCache.Get<GetVoiceMailConfigurationResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new GetVoiceMailConfigurationResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public GetVoiceMailConfigurationResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, GetVoiceMailConfigurationResponse response)
		{
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "CDRData":
							cdrDataAssistant = CDRDataAssistant.GetInstance("CDRData");
							// There is no IsEmptyElement check here. An empty <CDRData/> is still
							// handed to the nested assistant, which decides what it returns.
							response.CDRData = cdrDataAssistant.Read(reader.ReadSubtree());
							SkipToEndElement(reader, "CDRData");
							break;
						default:
							this.responseMessageAssistant.ReadElement(reader, response);
							break;
					}
				}

				// AdvanceAfterElement and ReadNext come from the base class. They decide how far
				// the reader moves after each node and when the loop ends.
				if (AdvanceAfterElement)
					Advance(reader);
			} while (ReadNext(reader));
		}
	}
}
