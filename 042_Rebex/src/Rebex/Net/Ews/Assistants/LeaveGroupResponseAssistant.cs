/*
 * Reads a LeaveGroupResponse, whose one own field, GroupId, is read by an ItemIdAssistant. Every
 * other element is forwarded, with the response, to the shared response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class LeaveGroupResponseAssistant : ResponseAssistant<LeaveGroupResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;
		private ItemIdAssistant itemIdAssistant;

		public static LeaveGroupResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			LeaveGroupResponseAssistant pcrasistant = AssistantCache.Get<LeaveGroupResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new LeaveGroupResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public LeaveGroupResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, LeaveGroupResponse response)
		{
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "GroupId":
							// ItemIdAssistant.GetInstance receives the element name "GroupId", the
							// same value later given to SkipToEndElement. Both must change
							// together if the element is renamed.
							itemIdAssistant = ItemIdAssistant.GetInstance("GroupId");
							// Read is given a reader restricted to the GroupId subtree, so it
							// cannot consume the siblings that follow.
							response.GroupId = itemIdAssistant.Read(reader.ReadSubtree());
							SkipToEndElement(reader, "GroupId");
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
