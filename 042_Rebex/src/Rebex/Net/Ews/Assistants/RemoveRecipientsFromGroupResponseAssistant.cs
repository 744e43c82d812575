/*
 * Reads a RemoveRecipientsFromGroupResponse, whose own element is ContactId, parsed by
 * ItemIdAssistant under the name "ContactId". Other elements go, with the response, to the shared
 * response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class RemoveRecipientsFromGroupResponseAssistant : ResponseAssistant<RemoveRecipientsFromGroupResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;
		private ItemIdAssistant itemIdAssistant;

		public static RemoveRecipientsFromGroupResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			RemoveRecipientsFromGroupResponseAssistant pcrasistant = AssistantCache.Get<RemoveRecipientsFromGroupResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new RemoveRecipientsFromGroupResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public RemoveRecipientsFromGroupResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, RemoveRecipientsFromGroupResponse response)
		{
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				// Node types other than Element or Attribute, such as text or end tags, skip the
				// switch and go straight to the advancing step.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ContactId":
							itemIdAssistant = ItemIdAssistant.GetInstance("ContactId");
							// Each ContactId found replaces response.ContactId, so when there are
							// duplicates only the last one is kept.
							response.ContactId = itemIdAssistant.Read(reader.ReadSubtree());
							// SkipToEndElement gets the same element name as the lookup, and runs
							// on the outer reader after the subtree reader has done its work.
							SkipToEndElement(reader, "ContactId");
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
