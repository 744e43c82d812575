/*
 * Reads a ValidateUserPhotoResponse by forwarding each element node to the shared
 * ResponseMessageParser, fetched with a null name and given the same target. This class handles no
 * element names of its own.
 */
using System;
using System.Xml;
using EwsParsing;

namespace EwsParsing
{						
	internal class ValidateUserPhotoResponseParser : global::EwsParsing.ElementParser<global::EwsParsing.ValidateUserPhotoResponse>
	{
		private global::EwsParsing.ResponseMessageParser m_ResponseMessage;

		public static ValidateUserPhotoResponseParser Instance(string elementName)
		{
			ValidateUserPhotoResponseParser parser = global::EwsParsing.ParserCache.Get<ValidateUserPhotoResponseParser>(elementName);
			if (parser == null)
			{
				parser = new ValidateUserPhotoResponseParser(elementName);
				global::EwsParsing.ParserCache.Add(parser);
			}
			return parser;
		}

		public ValidateUserPhotoResponseParser(string elementName) : base(elementName)
		{
			m_ResponseMessage = global::EwsParsing.ResponseMessageParser.Instance(null);
		}

		public override void Serialize(System.Xml.XmlReader r, global::EwsParsing.ValidateUserPhotoResponse target)
		{
			if (this.EnterElement(r)) this.MoveNext(r);
			do
			{
				// Only element and attribute nodes are forwarded; text, whitespace and other node
				// kinds never reach the common parser.
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{							
					switch (r.LocalName)
					{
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
