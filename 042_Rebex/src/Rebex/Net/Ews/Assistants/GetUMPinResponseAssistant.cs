/*
 * Reads a GetUMPinResponse. PinInfo is a nested element parsed by a PinInfoAssistant over a
 * subtree reader, and UserUMMailboxPolicyGuid is kept as raw text. Remaining elements go to the
 * shared response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class GetUMPinResponseAssistant : ResponseAssistant<GetUMPinResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;
		private PinInfoAssistant pinInfoAssistant;

		public static GetUMPinResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			GetUMPinResponseAssistant pcrasistant = AssistantCache.Get<GetUMPinResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new GetUMPinResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public GetUMPinResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, GetUMPinResponse response)
		{
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "PinInfo":
							// The nested assistant is looked up with the string "PinInfo" on every
							// occurrence and stored in the field, replacing any earlier lookup.
							pinInfoAssistant = PinInfoAssistant.GetInstance("PinInfo");
							response.PinInfo = pinInfoAssistant.Read(reader.ReadSubtree());
							SkipToEndElement(reader, "PinInfo");
							break;
						case "UserUMMailboxPolicyGuid":
							if (reader.IsEmptyElement) break;
							reader.Read();
							// The value is stored as text. No Guid parsing takes place, so
							// malformed values pass through unchanged.
							response.UserUMMailboxPolicyGuid = reader.Value;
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
