/*
 * Looks up or creates a cached request type per element name and namespace, and writes a
 * conversation query's Format value inside an optional wrapper element.
 */
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class ConversationRequestType : BaseRequestType
	{
		public static new ConversationRequestType TryGet(string elementName, string nameSpace)
		{
			// The cache key joins the namespace and element name with a slash; on a miss the new
			// instance is cached.
			ConversationRequestType result = BaseObjectType.TryGet<ConversationRequestType>(nameSpace + "/" + elementName);
			if (result == null)
			{
				result = new ConversationRequestType(elementName, nameSpace);
				BaseObjectType.Cache(result);
			}
			return result;
		}

		public ConversationRequestType(string elementName, string nameSpace): base(elementName, nameSpace)
		{
		}

		public void WriteTo(XmlWriter writer, ConversationQueryType conversationQueryType)
		{
			// A null element name omits the wrapper, so Format goes into the caller's open
			// element; the matching check below keeps start and end balanced.
			if (this.elementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.nameSpace), this.elementName, this.nameSpace);
			}

			XmlHelper.WriteEnumElement(writer, conversationQueryType.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", SerializationOptions.Default);

			if (this.elementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
