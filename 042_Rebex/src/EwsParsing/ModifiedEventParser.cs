/*
 * Reads a ModifiedEvent. The UnreadCount element is converted here, and every other element goes
 * to BaseObjectChangedEventParser, fetched with a null name, which fills the same target.
 */
using System;
using System.Xml;
using EwsParsing;

namespace EwsParsing
{
	internal class ModifiedEventParser : global::EwsParsing.ElementParser<global::EwsParsing.ModifiedEvent>
	{
		private global::EwsParsing.BaseObjectChangedEventParser m_Item;

		public static ModifiedEventParser Instance(string elementName)
		{
			ModifiedEventParser parser = global::EwsParsing.ParserCache.Get<ModifiedEventParser>(elementName);
			if (parser == null)
			{
				parser = new ModifiedEventParser(elementName);
				global::EwsParsing.ParserCache.Add(parser);
			}
			return parser;
		}

		public ModifiedEventParser(string elementName) : base(elementName)
		{
			m_Item = global::EwsParsing.BaseObjectChangedEventParser.Instance(null);
		}

		public override void Serialize(System.Xml.XmlReader r, global::EwsParsing.ModifiedEvent target)
		{
			if (this.EnterElement(r)) this.MoveNext(r);
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{							
					switch (r.LocalName)
					{
						case "UnreadCount":
						{
							// An empty UnreadCount leaves UnreadCountSpecified false. Otherwise
							// the text node is converted with Convert.ToInt32, which throws on
							// non-numeric or out-of-range text; for example, "42" sets UnreadCount
							// to 42 and the flag to true.
							if (!r.IsEmptyElement)
							{
								r.Read();
								string v = r.Value;
								target.UnreadCount = Convert.ToInt32(v);
								target.UnreadCountSpecified = true;
							}
							break;
						}
						default:
						{
							m_Item.Serialize(r, target);
							break;
						}
					}
				}				
				if (this.hasError) this.MoveNext(r);
			} while (this.HasMoreContent(r));
		}
	}
}
