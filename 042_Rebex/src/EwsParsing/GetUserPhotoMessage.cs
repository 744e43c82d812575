/*
 * Holds two response parsers built the same way. Each is fetched through Instance from ParserCache
 * by element name and runs a do-while over the message's child nodes. Each hands the element names
 * it does not handle to a ResponseMessageParser, obtained with a null name, using the same target.
 * GetUMPromptNamesResponseMessageParser reads the PromptNames list itself.
 * GetUserPhotoResponseMessageParser handles no element of its own, so every child element goes to
 * the common parser.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using EwsParsing;

namespace EwsParsing
{						
	internal class GetUMPromptNamesResponseMessageParser : global::EwsParsing.ElementParser<global::EwsParsing.GetUMPromptNamesResponseMessage>
	{
		private global::EwsParsing.ResponseMessageParser m_ResponseMessage;

		public static GetUMPromptNamesResponseMessageParser Instance(string elementName)
		{
			GetUMPromptNamesResponseMessageParser parser = global::EwsParsing.ParserCache.Get<GetUMPromptNamesResponseMessageParser>(elementName);
			if (parser == null)
			{
				parser = new GetUMPromptNamesResponseMessageParser(elementName);
				global::EwsParsing.ParserCache.Add(parser);
			}
			return parser;
		}

		public GetUMPromptNamesResponseMessageParser(string elementName) : base(elementName)
		{
			m_ResponseMessage = global::EwsParsing.ResponseMessageParser.Instance(null);
		}

		public override void Serialize(System.Xml.XmlReader r, global::EwsParsing.GetUMPromptNamesResponseMessage target)
		{
			if (this.EnterElement(r)) this.MoveNext(r);
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{							
					switch (r.LocalName)
					{
						case "PromptNames":
						{
							// PromptNames is read through a subtree reader, and only String
							// children contribute, each by stepping to its text node and taking
							// its Value. For three String children the array gets three entries in
							// document order.
							System.Xml.XmlReader stringsReader = r.ReadSubtree();
							List<string> localNames = new List<string>();
														
							while (this.ReadNextElement(stringsReader))
							{
								if (r.NodeType == XmlNodeType.Element)
								{
									switch (stringsReader.LocalName)
									{
										case "String":
										{
											stringsReader.Read();
											string v = stringsReader.Value;
											localNames.Add(v);
											break;
										}
									}
								}
								this.MoveNext(stringsReader);
							}
							// The array is replaced rather than appended to, so any PromptNames
							// already on the target are discarded.
							target.PromptNames = localNames.ToArray();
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

	internal class GetUserPhotoResponseMessageParser : global::EwsParsing.ElementParser<global::EwsParsing.GetUserPhotoResponseMessage>
	{
		private global::EwsParsing.ResponseMessageParser m_ResponseMessage;

		public static GetUserPhotoResponseMessageParser Instance(string elementName)
		{
			GetUserPhotoResponseMessageParser parser = global::EwsParsing.ParserCache.Get<GetUserPhotoResponseMessageParser>(elementName);
			if (parser == null)
			{
				parser = new GetUserPhotoResponseMessageParser(elementName);
				global::EwsParsing.ParserCache.Add(parser);
			}
			return parser;
		}

		public GetUserPhotoResponseMessageParser(string elementName) : base(elementName)
		{
			m_ResponseMessage = global::EwsParsing.ResponseMessageParser.Instance(null);
		}

		public override void Serialize(System.Xml.XmlReader r, global::EwsParsing.GetUserPhotoResponseMessage target)
		{
			if (this.EnterElement(r)) this.MoveNext(r);
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{							
					// The switch has only a default branch, so the loop serves to feed each
					// element node to the common parser and to advance after errors.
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
