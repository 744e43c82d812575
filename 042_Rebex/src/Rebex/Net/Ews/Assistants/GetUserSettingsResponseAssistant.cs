/*
 * Reads a GetUserSettingsResponse, copying Culture, TimeZone, UserObjectGuid and TenantGuid as
 * plain strings. No conversion step applies, so no case rejects its text. Unmatched elements are
 * handed, with the response, to the shared response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class GetUserSettingsResponseAssistant : ResponseAssistant<GetUserSettingsResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;

		/// <summary>
		/// The namespace given here is the key passed to AssistantCache.Get. A miss constructs a
		/// new instance and adds it, and that instance is returned.
		/// </summary>
		public static GetUserSettingsResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			GetUserSettingsResponseAssistant pcrasistant = AssistantCache.Get<GetUserSettingsResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new GetUserSettingsResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public GetUserSettingsResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, GetUserSettingsResponse response)
		{
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Culture":
							// When an element appears twice, the later text overwrites the
							// earlier, since each case simply assigns.
							if (reader.IsEmptyElement) break;
							reader.Read();
							response.Culture = reader.Value;
							break;
						case "TimeZone":
							if (reader.IsEmptyElement) break;
							reader.Read();
							response.TimeZone = reader.Value;
							break;
						case "UserObjectGuid":
							if (reader.IsEmptyElement) break;
							reader.Read();
							response.UserObjectGuid = reader.Value;
							break;
						case "TenantGuid":
							if (reader.IsEmptyElement) break;
							reader.Read();
							response.TenantGuid = reader.Value;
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
