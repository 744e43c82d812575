/*
 * Returns a cached name object for a uri and requestedApplicationId pair, creating it on first
 * request, and writes it as a contentless XML element.
 */
using Rebex.Net;
using Rebex.Xml;
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class ExchangeOnlineBackgroundPermissionGetCommandResponse : XmlQualifiedNameBase
	{
		public static ExchangeOnlineBackgroundPermissionGetCommandResponse Get(string requestedApplicationId, string uri)
		{
			// The cache key joins uri and requestedApplicationId with a slash, so "urn:x" and "A"
			// give "urn:x/A".
			ExchangeOnlineBackgroundPermissionGetCommandResponse name = XmlNameCache.Find<ExchangeOnlineBackgroundPermissionGetCommandResponse>(uri + "/" + requestedApplicationId);
			if (name == null)
			{
				name = new ExchangeOnlineBackgroundPermissionGetCommandResponse(requestedApplicationId, uri);
				XmlNameCache.Add(name);
			}
			return name;
		}
		public ExchangeOnlineBackgroundPermissionGetCommandResponse(string requestedApplicationId, string uri)
			: base(requestedApplicationId, uri)
		{
		}
		public void WriteXml(XmlWriter writer, SerializationContext context)
		{
			// A null Type writes nothing; otherwise an empty element is opened, prefixed from
			// Namespace, and closed.
			if (Type != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), Type, Namespace);
			}
			if (Type != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
