/*
 * Reads a DeleteBehaviorResponse, which has no elements of its own. Every element or attribute
 * node met while walking the content goes, with the response, to the shared response-message
 * assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class DeleteBehaviorResponseAssistant : ResponseAssistant<DeleteBehaviorResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;

		public static DeleteBehaviorResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			DeleteBehaviorResponseAssistant pcrasistant = AssistantCache.Get<DeleteBehaviorResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new DeleteBehaviorResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public DeleteBehaviorResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			// The helper is fetched with null rather than with this instance's namespace. It is
			// kept for the life of this cached assistant.
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, DeleteBehaviorResponse response)
		{
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				// Matching is on LocalName alone, so neither the prefix nor the namespace URI of a
				// node affects dispatch.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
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
