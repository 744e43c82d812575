/*
 * Reads a UserConfigurationResponse. GlobalObjectId is copied as text, and the nested
 * StateDefinition element is parsed by a StateDefinitionAssistant over a subtree reader. Other
 * elements go to the shared response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class UserConfigurationResponseAssistant : ResponseAssistant<UserConfigurationResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;
		/// <summary>
		/// Set only when a StateDefinition element is met; on a new instance it is null until then.
		/// </summary>
		private StateDefinitionAssistant stateDefinitionAssistant;

		public static UserConfigurationResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			UserConfigurationResponseAssistant pcrasistant = AssistantCache.Get<UserConfigurationResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new UserConfigurationResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public UserConfigurationResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, UserConfigurationResponse response)
		{
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "GlobalObjectId":
							if (reader.IsEmptyElement) break;
							reader.Read();
							response.GlobalObjectId = reader.Value;
							break;
						case "StateDefinition":
							stateDefinitionAssistant = StateDefinitionAssistant.GetInstance("StateDefinition");
							// ReadSubtree gives the nested assistant a reader bounded by this
							// element, and the outer reader must not be moved until that work is
							// done. SkipToEndElement then repositions the outer reader by name.
							response.StateDefinition = stateDefinitionAssistant.Read(reader.ReadSubtree());
							SkipToEndElement(reader, "StateDefinition");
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
