/*
 * Reads a PinResetResponse, turning KeepProperties text into a bool by a rule that also accepts 1
 * and 0. Every other element is forwarded to the shared response-message assistant.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Assistants
{
	internal class PinResetResponseAssistant : ResponseAssistant<PinResetResponse>
	{
		private ResponseMessageAssistant responseMessageAssistant;

		public static PinResetResponseAssistant GetInstance(string xmlNamespaceUri)
		{
			PinResetResponseAssistant pcrasistant = AssistantCache.Get<PinResetResponseAssistant>(xmlNamespaceUri);
			if (pcrasistant == null)
			{
				pcrasistant = new PinResetResponseAssistant(xmlNamespaceUri);
				AssistantCache.Add(pcrasistant);
			}
			return pcrasistant;
		}

		public PinResetResponseAssistant(string xmlNamespaceUri)
			: base(xmlNamespaceUri)
		{
			this.responseMessageAssistant = ResponseMessageAssistant.GetInstance(null);
		}

		public override void ReadElements(XmlReader reader, PinResetResponse response)
		{
			if (ShouldAdvance(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "KeepProperties":
							// An empty <KeepProperties/> leaves the property at whatever value the
							// response already held.
							if (reader.IsEmptyElement) break;
							reader.Read();
							// "1" and "0" are read first; Convert.ToBoolean accepts only "True"
							// or "False", in any letter case and with surrounding white space. Any
							// other text throws a FormatException out of this method.
							string keep = reader.Value.Trim();
							// Worked cases: " 1 " trims to "1" and yields true without calling
							// Convert. "0" yields false by short-circuit, "TRUE" yields true, and
							// "yes" reaches Convert and throws.
							response.KeepProperties = keep == "1"
								|| (keep != "0" && Convert.ToBoolean(keep));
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
