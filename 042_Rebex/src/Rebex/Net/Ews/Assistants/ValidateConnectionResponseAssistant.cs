/*
 * Reads a ValidateConnectionResponse, which defines no elements of its own. Each element or
 * attribute node is forwarded, with the response, to the shared response-message assistant
 * obtained once in the constructor.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class ValidateConnectionResponseAssistant : ResponseAssistant<ValidateConnectionResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;

		/// <summary>
		/// A cache hit returns the existing instance unchanged, so the field set in its constructor
		/// is reused across calls.
		/// </summary>
		public static ValidateConnectionResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			ValidateConnectionResponseAssistant pcrasistant = AssistantCache.Get<ValidateConnectionResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new ValidateConnectionResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public ValidateConnectionResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, ValidateConnectionResponse response)
		{
			if (ShouldAdvance(reader))
				Advance(reader);
			// The do-while examines the node the reader starts on before ReadNext is first called,
			// so a reader already on an element does not skip it.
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

				if (AdvanceAfterElement)
					Advance(reader);
			} while (ReadNext(reader));
		}
	}
}
