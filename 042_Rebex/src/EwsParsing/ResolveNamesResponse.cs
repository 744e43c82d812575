/*
 * Reads a GetServerTimeZonesResponseMessage. The TimeZoneDefinitions element is handed as a
 * subtree to TimeZoneDefinitionsParser, and all other elements go to the shared
 * ResponseMessageParser with the same target. TimeZoneDefinitionsParser walks its children, parses
 * each TimeZoneDefinition with a cached TimeZoneDefinitionParser, and collects them into the
 * target's Definitions array. Every parser comes from Instance, which reuses the ParserCache entry
 * for its type and element name when one exists.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using EwsParsing;

namespace EwsParsing
{						
	internal class GetServerTimeZonesResponseMessageParser : global::EwsParsing.ElementParser<global::EwsParsing.GetServerTimeZonesResponseMessage>
	{
		private global::EwsParsing.ResponseMessageParser m_ResponseMessage;
		private global::EwsParsing.TimeZoneDefinitionsParser m_TimeZoneDefinitionCollection7;

		public static GetServerTimeZonesResponseMessageParser Instance(string elementName)
		{
			GetServerTimeZonesResponseMessageParser parser = global::EwsParsing.ParserCache.Get<GetServerTimeZonesResponseMessageParser>(elementName);
			if (parser == null)
			{
				parser = new GetServerTimeZonesResponseMessageParser(elementName);
				global::EwsParsing.ParserCache.Add(parser);
			}
			return parser;
		}

		public GetServerTimeZonesResponseMessageParser(string elementName) : base(elementName)
		{
			m_ResponseMessage = global::EwsParsing.ResponseMessageParser.Instance(null);
		}

		public override void Serialize(System.Xml.XmlReader r, global::EwsParsing.GetServerTimeZonesResponseMessage target)
		{
			// If EnterElement returns true, the reader first moves one node forward; the do-while
			// body then runs before HasMoreContent is checked.
			if (this.EnterElement(r)) this.MoveNext(r);
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{							
					switch (r.LocalName)
					{
						case "TimeZoneDefinitions":
						{
							this.m_TimeZoneDefinitionCollection7 = global::EwsParsing.TimeZoneDefinitionsParser.Instance("TimeZoneDefinitions");
							// The parsed collection replaces TimeZoneDefinitions, and
							// FinishElement is called with the same element name once the subtree
							// has been read.
							target.TimeZoneDefinitions = this.m_TimeZoneDefinitionCollection7.Parse(r.ReadSubtree());
							FinishElement(r, "TimeZoneDefinitions");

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

	internal class TimeZoneDefinitionsParser : global::EwsParsing.ElementParser<global::EwsParsing.ArrayOfTimeZoneDefinitions>
	{
		private global::EwsParsing.TimeZoneDefinitionParser m_TimeZoneDefinition8;

		public static TimeZoneDefinitionsParser Instance(string elementName)
		{
			TimeZoneDefinitionsParser parser = global::EwsParsing.ParserCache.Get<TimeZoneDefinitionsParser>(elementName);
			if (parser == null)
			{
				parser = new TimeZoneDefinitionsParser(elementName);
				global::EwsParsing.ParserCache.Add(parser);
			}
			return parser;
		}

		public TimeZoneDefinitionsParser(string elementName) : base(elementName)
		{
		}

		public override void Serialize(System.Xml.XmlReader r, global::EwsParsing.ArrayOfTimeZoneDefinitions target)
		{
			if (this.EnterElement(r)) this.MoveNext(r);
			// Definitions already on the target are kept and new ones appended: 1 existing
			// definition plus 4 parsed elements gives an array of 5.
			List<global::EwsParsing.TimeZoneDefinition> definitions = target.Definitions == null ? new List<global::EwsParsing.TimeZoneDefinition>() : new List<global::EwsParsing.TimeZoneDefinition>(target.Definitions);
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{							
					// Without a default case, children other than TimeZoneDefinition are ignored.
					switch (r.LocalName)
					{
						case "TimeZoneDefinition":
						{
							this.m_TimeZoneDefinition8 = global::EwsParsing.TimeZoneDefinitionParser.Instance("TimeZoneDefinition");
							definitions.Add(this.m_TimeZoneDefinition8.Parse(r.ReadSubtree()));
							FinishElement(r, "TimeZoneDefinition");

							break;
						}
					}
				}				
				if (this.hasError) this.MoveNext(r);
			} while (this.HasMoreContent(r));
			// The list becomes the target's array only after the loop, so nothing is written back
			// if a nested parse throws midway.
			target.Definitions = definitions.ToArray();
		}
	}						
}
