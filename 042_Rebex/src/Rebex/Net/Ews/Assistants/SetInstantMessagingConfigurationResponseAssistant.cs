/*
 * Reads a SetInstantMessagingConfigurationResponse, converting ImListMigrationCompleted text to a
 * bool. Other elements are forwarded, with the response, to the shared response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class SetInstantMessagingConfigurationResponseAssistant : ResponseAssistant<SetInstantMessagingConfigurationResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;

		public static SetInstantMessagingConfigurationResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			SetInstantMessagingConfigurationResponseAssistant pcrasistant = AssistantCache.Get<SetInstantMessagingConfigurationResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new SetInstantMessagingConfigurationResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public SetInstantMessagingConfigurationResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, SetInstantMessagingConfigurationResponse response)
		{
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ImListMigrationCompleted":
							// With an empty element the bool keeps whatever value the response
							// already held. No Specified flag records whether it was read.
							if (reader.IsEmptyElement) break;
							reader.Read();
							// Convert.ToBoolean accepts "true" or "false" in any letter case, with
							// surrounding white space. Any other text, "1" included, throws
							// FormatException out of ReadElements.
							response.ImListMigrationCompleted = Convert.ToBoolean(reader.Value);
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
