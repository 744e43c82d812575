/*
 * Reads a TimeoutResponse, keeping the Timeout element's text as a string with no numeric or
 * duration parsing. Every other element is passed, with the response, to the shared
 * response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class TimeoutResponseAssistant : ResponseAssistant<TimeoutResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;

		public static TimeoutResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			TimeoutResponseAssistant pcrasistant = AssistantCache.Get<TimeoutResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new TimeoutResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public TimeoutResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, TimeoutResponse response)
		{
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Timeout":
							// Skipping Read for an empty element keeps the reader on <Timeout/>
							// itself. The next advancing step therefore starts from that element
							// rather than from a text node.
							if (reader.IsEmptyElement) break;
							reader.Read();
							response.Timeout = reader.Value;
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
