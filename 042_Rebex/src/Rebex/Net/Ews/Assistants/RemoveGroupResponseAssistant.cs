/*
 * Reads a RemoveGroupResponse. A nested GroupId element becomes an item id through
 * ItemIdAssistant. All other elements are passed, with the response, to the shared
 * response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class RemoveGroupResponseAssistant : ResponseAssistant<RemoveGroupResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;
		/// <summary>
		/// Holds the most recently fetched ItemIdAssistant. It is null until a GroupId element has
		/// been read.
		/// </summary>
		private ItemIdAssistant itemIdAssistant;

		public static RemoveGroupResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			RemoveGroupResponseAssistant pcrasistant = AssistantCache.Get<RemoveGroupResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new RemoveGroupResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public RemoveGroupResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, RemoveGroupResponse response)
		{
			// The base-class helpers ShouldAdvance, Advance and ReadNext position the reader. This
			// method only inspects the node it is left on.
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "GroupId":
							itemIdAssistant = ItemIdAssistant.GetInstance("GroupId");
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
