/*
 * Reads an UpdateGroupResponse. GroupId is parsed as a nested item id by ItemIdAssistant, and
 * NewDisplayName is copied as text. Unmatched elements go, with the response, to the shared
 * response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class UpdateGroupResponseAssistant : ResponseAssistant<UpdateGroupResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;
		private ItemIdAssistant itemIdAssistant;

		public static UpdateGroupResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			UpdateGroupResponseAssistant pcrasistant = AssistantCache.Get<UpdateGroupResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new UpdateGroupResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public UpdateGroupResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, UpdateGroupResponse response)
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
							// Nested elements need a subtree reader and a SkipToEndElement call.
							// Text elements need only one Read to reach their text.
							itemIdAssistant = ItemIdAssistant.GetInstance("GroupId");
							response.GroupId = itemIdAssistant.Read(reader.ReadSubtree());
							SkipToEndElement(reader, "GroupId");
							break;
						case "NewDisplayName":
							// For <NewDisplayName/> the property is left untouched, so this code
							// cannot tell an empty name from an absent one.
							if (reader.IsEmptyElement) break;
							reader.Read();
							response.NewDisplayName = reader.Value;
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
