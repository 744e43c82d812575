/*
 * Looks up or creates a cached response shell for a proxy SOAP action, then writes the request's
 * MaxEntriesReturned value inside an optional wrapper element.
 */
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class ProxyShellResponse : SoapResponse
	{
		public static ProxyShellResponse FindInCache(string soapAction, string uri) {
			// A miss under the uri-slash-action key creates a new instance and caches it.
			ProxyShellResponse rv = EwsCacheItem.FindInCache<ProxyShellResponse>(uri + "/" + soapAction);
			if (rv == null) {
				rv = new ProxyShellResponse(soapAction, uri);
				EwsCacheItem.AddToCache(rv);
			}
			return rv;
		}

		public ProxyShellResponse(string soapAction, string RequestUriBase)
			: base(soapAction, RequestUriBase)
		{
		}

		public void GetResponse(XmlWriter Writer, ProxyShellRequest Request)
		{
			if ((SoapActionElement != null)) {
				Writer.WriteStartElement(EwsUtils.GetWellKnownPrefix(SoapActionElementNamespace), SoapActionElement, SoapActionElementNamespace);
			}

			// The value is written only when the request marks it as present. Without a wrapper
			// element, it is written at the writer's current level.
			if (Request.HasMaxEntriesReturned) {
				EwsSerializer.Write(Writer, Request.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", EwsSerializationMode.Element);
			}

			if ((SoapActionElement != null)) {
				Writer.WriteEndElement();
			}

		}
	}
}
