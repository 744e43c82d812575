/*
 * Reads a SubscribeResponseMessage, copying the SubscriptionId and Watermark text into the target
 * and passing every other element to the shared ResponseMessageParser with the same target.
 */
using System;
using System.Xml;
using EwsParsing;

namespace EwsParsing
{						
	internal class SubscribeResponseMessageParser : global::EwsParsing.ElementParser<global::EwsParsing.SubscribeResponseMessage>
	{
		private global::EwsParsing.ResponseMessageParser m_ResponseMessage;

		public static SubscribeResponseMessageParser Instance(string elementName)
		{
			SubscribeResponseMessageParser parser = global::EwsParsing.ParserCache.Get<SubscribeResponseMessageParser>(elementName);
			if (parser == null)
			{
				parser = new SubscribeResponseMessageParser(elementName);
				global::EwsParsing.ParserCache.Add(parser);
			}
			return parser;
		}

		public SubscribeResponseMessageParser(string elementName) : base(elementName)
		{
			m_ResponseMessage = global::EwsParsing.ResponseMessageParser.Instance(null);
		}

		public override void Serialize(System.Xml.XmlReader r, global::EwsParsing.SubscribeResponseMessage target)
		{
			if (this.EnterElement(r)) this.MoveNext(r);
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{							
					switch (r.LocalName)
					{
						case "SubscriptionId":
						{
							// An empty element leaves SubscriptionId unchanged. Otherwise Read
							// moves to the text node and its Value is stored as is, without
							// trimming or conversion.
							if (!r.IsEmptyElement)
							{
								r.Read();
								string v = r.Value;
								target.SubscriptionId = v;
							}
							break;
						}
						case "Watermark":
						{
							// Watermark follows the same rule: an empty element keeps the previous
							// value, and a later Watermark element overwrites an earlier one.
							if (!r.IsEmptyElement)
							{
								r.Read();
								string v = r.Value;
								target.Watermark = v;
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
