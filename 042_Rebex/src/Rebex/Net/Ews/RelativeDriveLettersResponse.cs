/*
 * Caches responses built from a SOAP string and a response code, and writes the code as an empty
 * XML element.
 */
using System.Xml;

namespace Rebex.Net.Ews
{
	internal class RelativeDriveLettersResponse : EwsResponse
	{
		public static RelativeDriveLettersResponse GetXmlResponse(string soap, string responseString)
		{
			// The cache key is the response string, a slash, then the SOAP string; on a miss a new
			// instance is built and cached.
			RelativeDriveLettersResponse relativeDriveLettersResponse = EwsCache.Get<RelativeDriveLettersResponse>(responseString + "/" + soap);
			if (relativeDriveLettersResponse == null)
			{
				relativeDriveLettersResponse = new RelativeDriveLettersResponse(soap, responseString);
				EwsCache.Add(relativeDriveLettersResponse);
			}
			return relativeDriveLettersResponse;
		}

		public RelativeDriveLettersResponse(string soap, string responseCode)
			: base(soap, responseCode)
		{
		}

		public void WriteTo(XmlWriter xtw, WebCredentials c)
		{
			// A null code writes nothing; otherwise an empty element named by the code is written.
			if (responseCode != null)
			{
				xtw.WriteStartElement(EwsNamespaces.GetPrefix(xmlNamespace), responseCode, xmlNamespace);
			}
			if (responseCode != null)
			{
				xtw.WriteEndElement();
			}
		}
	}
}
