/*
 * Looks up or creates a cached response shell for an autodiscover SOAP action, then writes it as
 * one wrapper element with no content.
 */
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class AutodiscoverShellResponse : SoapResponse
	{
		public static AutodiscoverShellResponse FindInCache(string soapAction, string uri) {
			// The cache key joins uri and action with a slash, so uri "a" and action "B" look up
			// "a/B". A miss creates a new instance and caches it.
			AutodiscoverShellResponse rv = EwsCacheItem.FindInCache<AutodiscoverShellResponse>(uri + "/" + soapAction);
			if (rv == null) {
				rv = new AutodiscoverShellResponse(soapAction, uri);
				EwsCacheItem.AddToCache(rv);
			}
			return rv;
		}

		public AutodiscoverShellResponse(string soapAction, string RequestUriBase)
			: base(soapAction, RequestUriBase)
		{
		}

		public void GetResponse(XmlWriter Writer, AutodiscoverShellRequest Request)
		{
			if ((SoapActionElement != null)) {
				Writer.WriteStartElement(EwsUtils.GetWellKnownPrefix(SoapActionElementNamespace), SoapActionElement, SoapActionElementNamespace);
			}

			// This check matches the one above, so the end tag is written only when a start tag
			// was.
			if ((SoapActionElement != null)) {
				Writer.WriteEndElement();
			}

		}
	}
}
