/*
 * Reads a GetRecognizerConfigurationResponse. Email text is copied as is, and SizeRequested text
 * is turned into a value by SizeRequestedConverter. Any other element is passed, with the
 * response, to the shared response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class GetRecognizerConfigurationResponseAssistant : ResponseAssistant<GetRecognizerConfigurationResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;

		public static GetRecognizerConfigurationResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			GetRecognizerConfigurationResponseAssistant pcrasistant = AssistantCache.Get<GetRecognizerConfigurationResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new GetRecognizerConfigurationResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public GetRecognizerConfigurationResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, GetRecognizerConfigurationResponse response)
		{
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Email":
							// Only elements with content are read. For <Email/> Read is never
							// called, so the reader stays on the element itself when the loop's
							// advancing step runs.
							if (reader.IsEmptyElement) break;
							reader.Read();
							response.Email = reader.Value;
							break;
						case "SizeRequested":
							if (reader.IsEmptyElement) break;
							reader.Read();
							// SizeRequestedConverter.Parse receives the raw text, so its handling
							// of unknown values decides whether this method throws.
							response.SizeRequested = SizeRequestedConverter.Parse(reader.Value);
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
