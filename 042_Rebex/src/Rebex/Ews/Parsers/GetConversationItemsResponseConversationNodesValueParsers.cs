/*
 * Writes a StringArrayValue as EWS XML: an optional wrapper element holding one "Value" child per
 * string entry. GetInstance reuses a cached parser for a namespace and element name, or creates
 * and registers one.
 */
using System;
using System.Xml;
using Rebex.Ews;
using Rebex.Ews.Types;

namespace Rebex.Ews.Parsers
{
	internal class GetConversationItemsResponseConversationNodesValueParsers : ModelParsersBase<StringArrayValue>
	{
		public static new GetConversationItemsResponseConversationNodesValueParsers GetInstance(string elementName, string xmlNamespace)
		{
			// The cache key joins namespace and element name with "/", so the same name in another
			// namespace gets its own parser.
			var p = Cache.GetParser<GetConversationItemsResponseConversationNodesValueParsers>(xmlNamespace + "/" + elementName);
			if (p == null)
			{
				p = new GetConversationItemsResponseConversationNodesValueParsers(elementName, xmlNamespace);
				Cache.AddParser(p);
			}
			return p;
		}
		public GetConversationItemsResponseConversationNodesValueParsers(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public override void WriteXml(XmlWriter wrt, StringArrayValue value)
		{
			// A null ElementName writes the children without a wrapper.
			if (ElementName != null)
			{
				wrt.WriteStartElement(Utils.CorrectPrefix(Namespace), ElementName, Namespace);
			}
			// Null Values still yields the empty wrapper.
			if (value.Values != null)
			{
				foreach (var it in value.Values)
				{
					if (it.GetType() == typeof(System.String))
					{
						SimpleStringParsers.WriteXml(wrt, it, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", StringValueTypes.String);
					}
				}
			}
			if (ElementName != null)
			{
				wrt.WriteEndElement();
			}
		}
	}
}
