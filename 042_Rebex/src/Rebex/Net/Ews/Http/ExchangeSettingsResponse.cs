/*
 * Builds per-name-and-scope response objects, reused through a cache, that can write themselves as
 * an empty XML element.
 */
using System.Xml;

using Rebex.Mail;
using Rebex.Net;
using Rebex.IO;
using Rebex.IO.Compression;

using Rebex;

namespace Rebex.Net.Ews.Http {
	internal class ExchangeSettingsResponse : EwsResponse {

		public static ExchangeSettingsResponse Create(string name, string scope) {
			// The lookup key is scope, a slash, then name: scope "x" and name "y" give "x/y". On a
			// miss, a new instance is built and cached.
			ExchangeSettingsResponse response = EwsResponseCache.GetCachedResponse<ExchangeSettingsResponse>(scope + "/" + name);
			if (response == null) {
				response = new ExchangeSettingsResponse(name, scope);
				EwsResponseCache.CacheResponse(response);
			}

			return response;
		}

		public ExchangeSettingsResponse(string name, string scope)
			: base(name, scope) {
		}
		public void WriteTo(XmlWriter writer, GetOnPremiseSettingsSoapRequest rq) {
			// Both steps test the same value. A null message writes nothing, and a set one writes
			// a balanced start and end pair.
			if(this.GetOnPremiseSettingsResponseMessage !=null){
				writer.WriteStartElement(HelperFunctions.Map(ServiceNamespace), GetOnPremiseSettingsResponseMessage, ServiceNamespace);
			 }

			if(this.GetOnPremiseSettingsResponseMessage !=null){
				writer.WriteEndElement();
			 }
		}
	}
}
