/*
 * Parses a GetPersonaPhotoResponse from XML. Date and integer text is converted into typed fields,
 * and each typed field is marked as specified once it has a value. FilterBy text goes through
 * FilterByConverter, and elements not listed go to the shared response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class GetPersonaPhotoResponseAssistant : ResponseAssistant<GetPersonaPhotoResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;

		public static GetPersonaPhotoResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			GetPersonaPhotoResponseAssistant pcrasistant = AssistantCache.Get<GetPersonaPhotoResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new GetPersonaPhotoResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public GetPersonaPhotoResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, GetPersonaPhotoResponse response)
		{
			// When ShouldAdvance says so, the reader is moved once before the loop. The do-while
			// then examines the current node before ReadNext is first asked for another.
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "StartDateTime":
							if (reader.IsEmptyElement) break;
							reader.Read();
							// Convert.ToDateTime parses with the current culture and throws
							// FormatException on text it cannot read. The Specified flag on the
							// next line is therefore set only after a successful parse.
							response.StartDateTime = Convert.ToDateTime(reader.Value);
							response.StartDateTimeSpecified = true;
							break;
						case "EndDateTime":
							if (reader.IsEmptyElement) break;
							reader.Read();
							response.EndDateTime = Convert.ToDateTime(reader.Value);
							response.EndDateTimeSpecified = true;
							break;
						case "Offset":
							if (reader.IsEmptyElement) break;
							reader.Read();
							// Convert.ToInt32 throws FormatException for non-numeric text and
							// OverflowException beyond Int32 range, for example "3000000000". An
							// empty element leaves both Offset and OffsetSpecified untouched.
							response.Offset = Convert.ToInt32(reader.Value);
							response.OffsetSpecified = true;
							break;
						case "NumberOfRecords":
							if (reader.IsEmptyElement) break;
							reader.Read();
							response.NumberOfRecords = Convert.ToInt32(reader.Value);
							response.NumberOfRecordsSpecified = true;
							break;
						case "UserLegacyExchangeDN":
							if (reader.IsEmptyElement) break;
							reader.Read();
							response.UserLegacyExchangeDN = reader.Value;
							break;
						case "FilterBy":
							if (reader.IsEmptyElement) break;
							reader.Read();
							response.FilterBy = FilterByConverter.Parse(reader.Value);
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
