/*
 * Hands out cached request objects keyed by change key and item ID, and writes each one as an
 * empty XML element.
 */
namespace Rebex.Net
{
	internal class GetServerTimeZonesRequest : BaseRequest
	{
        public static GetServerTimeZonesRequest Create(string itemID, string changeKey)
        {
            // The cache key joins change key and item ID with a slash, so "ck1" and "42" give
            // "ck1/42". On a miss (null), a new request is built and cached.
            GetServerTimeZonesRequest request = RequestCache.Get<GetServerTimeZonesRequest>(changeKey + "/" + itemID);
            if (request == null)
            {
                request = new GetServerTimeZonesRequest(itemID, changeKey);
                RequestCache.Add(request);
            }
            return request;
        }

        public GetServerTimeZonesRequest(string itemID, string changeKey) : base(itemID, changeKey)
        {
        }

        public void WriteXml(System.Xml.XmlWriter xml, ExchangeVersion version)
        {
            // Nothing is written between start and end, so a non-null ElementName yields an empty
            // element and a null one writes nothing.
            if (ElementName != null)
            {
                xml.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            if (ElementName != null)
            {
                xml.WriteEndElement();
            }
        }
    }
}
