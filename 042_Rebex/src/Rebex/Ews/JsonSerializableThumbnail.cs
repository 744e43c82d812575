/*
 * Returns thumbnail objects from a shared object cache, creating and adding one on a miss, and
 * writes each one as an empty XML element.
 */
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

using Rebex.Ews;

namespace Rebex.Ews
{
	using System.Xml;
	using System.Xml.Serialization;
	using Rebex;

	internal class JsonSerializableThumbnail: JsonSerializableBase
	{
		public static JsonSerializableThumbnail GetFromCache(string rootToken, string targetToken)
		{
			// The key is the target token, a slash, then the root token, so root "r" and target
			// "t" give "t/r".
			JsonSerializableThumbnail item = ObjectCache.Get<JsonSerializableThumbnail>(targetToken + "/" + rootToken);
			if (item == null)
			{
				item = new JsonSerializableThumbnail(rootToken, targetToken);
				ObjectCache.Add(item);
			}
			return item;

		}

		public JsonSerializableThumbnail(string token, string rootToken)
			: base(token, rootToken) { }

		public void SerializeContent(XmlWriter writer, ExchangeOptions options)
		{
			if (_elementName != null)
			{
				// Nothing is written between start and end, so a set element name gives one empty
				// element and a null name writes nothing.
				writer.WriteStartElement(XmlPrefixes.GetPrefix(_namespaceUri), _elementName, _namespaceUri);
			}
			if (_elementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
