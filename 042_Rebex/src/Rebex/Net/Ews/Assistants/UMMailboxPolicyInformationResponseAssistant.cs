/*
 * Reads a UMMailboxPolicyInformationResponse with the same two own fields as the GetUMPin
 * response. PinInfo goes through a PinInfoAssistant over a subtree reader, and
 * UserUMMailboxPolicyGuid is kept as raw text. Everything else goes through the shared
 * response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class UMMailboxPolicyInformationResponseAssistant : ResponseAssistant<UMMailboxPolicyInformationResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;
		/// <summary>
		/// Fetched from the cache under "PinInfo" inside ReadElements each time the element
		/// appears, not in the constructor.
		/// </summary>
		private PinInfoAssistant pinInfoAssistant;

		public static UMMailboxPolicyInformationResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			UMMailboxPolicyInformationResponseAssistant pcrasistant = AssistantCache.Get<UMMailboxPolicyInformationResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new UMMailboxPolicyInformationResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public UMMailboxPolicyInformationResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, UMMailboxPolicyInformationResponse response)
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
							pinInfoAssistant = PinInfoAssistant.GetInstance("PinInfo");
							// The nested assistant sees only the PinInfo subtree, and whatever it
							// returns replaces response.PinInfo.
							response.PinInfo = pinInfoAssistant.Read(reader.ReadSubtree());
							SkipToEndElement(reader, "PinInfo");
							break;
						case "UserUMMailboxPolicyGuid":
							if (reader.IsEmptyElement) break;
							reader.Read();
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
