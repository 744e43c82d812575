/*
 * Reads a SetVoiceMailConfigurationResponse, which has no fields of its own here. The switch holds
 * only a default case, so every element or attribute node goes, with the response, to the shared
 * response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class SetVoiceMailConfigurationResponseAssistant : ResponseAssistant<SetVoiceMailConfigurationResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;

		public static SetVoiceMailConfigurationResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			SetVoiceMailConfigurationResponseAssistant pcrasistant = AssistantCache.Get<SetVoiceMailConfigurationResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new SetVoiceMailConfigurationResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		/// <summary>
		/// Constructing directly skips the cache. Only GetInstance adds the new instance to
		/// AssistantCache.
		/// </summary>
		public SetVoiceMailConfigurationResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, SetVoiceMailConfigurationResponse response)
		{
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						default:
							this.responseMessageAssistant.ReadElement(reader, response);
							break;
					}
				}

				// After each node, base-class logic may advance the reader, and ReadNext returning
				// false ends the loop.
				if (AdvanceAfterElement)
					Advance(reader);
			} while (ReadNext(reader));
		}
	}
}
