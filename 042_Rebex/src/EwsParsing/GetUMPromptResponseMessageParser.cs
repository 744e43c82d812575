/*
 * Reads a GetUMPromptResponseMessage, decoding the AudioData element itself and passing every
 * other element to the shared ResponseMessageParser with the same target.
 */
using System;
using System.Xml;
using EwsParsing;

namespace EwsParsing
{								
	internal class GetUMPromptResponseMessageParser : global::EwsParsing.ElementParser<global::EwsParsing.GetUMPromptResponseMessage>
	{
		private global::EwsParsing.ResponseMessageParser m_ResponseMessage;

		public static GetUMPromptResponseMessageParser Instance(string elementName)
		{
			GetUMPromptResponseMessageParser parser = global::EwsParsing.ParserCache.Get<GetUMPromptResponseMessageParser>(elementName);
			if (parser == null)
			{
				parser = new GetUMPromptResponseMessageParser(elementName);
				global::EwsParsing.ParserCache.Add(parser);
			}
			return parser;
		}

		public GetUMPromptResponseMessageParser(string elementName) : base(elementName)
		{
			m_ResponseMessage = global::EwsParsing.ResponseMessageParser.Instance(null);
		}

		public override void Serialize(System.Xml.XmlReader r, global::EwsParsing.GetUMPromptResponseMessage target)
		{
			if (this.EnterElement(r)) this.MoveNext(r);
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{							
					switch (r.LocalName)
					{
						case "AudioData":
						{
							// An empty AudioData element leaves the target's AudioData as it was.
							// Otherwise Read moves to the text node and its Base64 string is
							// decoded to bytes. Convert.FromBase64String throws FormatException
							// when the text is not valid Base64.
							if (!r.IsEmptyElement)
							{
								r.Read();
								string v = r.Value;
								target.AudioData = Convert.FromBase64String(v);
							}
							break;
						}
						default:
						{
							m_ResponseMessage.Serialize(r, target);							
							break;
						}
					}
				}				
				if (this.hasError) this.MoveNext(r);
			} while (this.HasMoreContent(r));
		}	
	}
}
