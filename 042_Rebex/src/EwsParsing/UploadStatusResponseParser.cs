/*
 * Reads an UploadStatusResponse by passing each element node of the message to the shared
 * ResponseMessageParser, fetched with a null name. Because this class reads no element of its own,
 * whatever the target receives comes from that parser.
 */
using System;
using System.Xml;
using EwsParsing;

namespace EwsParsing
{						
	internal class UploadStatusResponseParser : global::EwsParsing.ElementParser<global::EwsParsing.UploadStatusResponse>
	{
		private global::EwsParsing.ResponseMessageParser m_ResponseMessage;

		public static UploadStatusResponseParser Instance(string elementName)
		{
			UploadStatusResponseParser parser = global::EwsParsing.ParserCache.Get<UploadStatusResponseParser>(elementName);
			if (parser == null)
			{
				parser = new UploadStatusResponseParser(elementName);
				global::EwsParsing.ParserCache.Add(parser);
			}
			return parser;
		}

		public UploadStatusResponseParser(string elementName) : base(elementName)
		{
			m_ResponseMessage = global::EwsParsing.ResponseMessageParser.Instance(null);
		}

		public override void Serialize(System.Xml.XmlReader r, global::EwsParsing.UploadStatusResponse target)
		{
			if (this.EnterElement(r)) this.MoveNext(r);
			do
			{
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
				// After an error is flagged, the reader is moved one node further before
				// HasMoreContent decides whether another pass runs.
				if (this.hasError) this.MoveNext(r);
			} while (this.HasMoreContent(r));
		}
	}
}
