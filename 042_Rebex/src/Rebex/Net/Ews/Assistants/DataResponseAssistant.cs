/*
 * Fills a DataResponse from an XML reader. A cached instance per namespace walks the nodes, copies
 * three text elements into the response and passes every other element, with the response, to a
 * shared response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class DataResponseAssistant : ResponseAssistant<DataResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;

		/// <summary>
		/// Returns the cached instance for this namespace. On a miss it builds one, adds it to
		/// AssistantCache and returns it. The constructor alone never touches the cache.
		/// </summary>
		public static DataResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			DataResponseAssistant pcrasistant = AssistantCache.Get<DataResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new DataResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public DataResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, DataResponse response)
		{
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "DailPlanGuid":
							// An empty element such as <DailPlanGuid/> has no text node, so the
							// property keeps its previous value. Otherwise Read moves onto the
							// text child, and its Value is copied.
							if (reader.IsEmptyElement) break;
							reader.Read();
							response.DialPlanGuid = reader.Value;
							break;
						case "GatewayGuid":
							if (reader.IsEmptyElement) break;
							reader.Read();
							response.GatewayGuid = reader.Value;
							break;
						case "GroupRecordsBy":
							if (reader.IsEmptyElement) break;
							reader.Read();
							response.GroupRecordsBy = GroupRecordsByConverter.Parse(reader.Value);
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
