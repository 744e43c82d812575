/*
 * Writes an fyrmv value as XML: an optional wrapper element, then the fields it shares with tskyc
 * through the cqorb serializer, then its SearchParameters child through dqlye when present.
 */
namespace xxeeh
{
    internal class jkotg : sqdeb<fyrmv>
    {
        public static jkotg mxsgm(global::System.String elementName, global::System.String xmlNamespace)
        {
            jkotg result = zisuh.wrqqn<jkotg>(xmlNamespace + "/" + elementName);
            if (result == null)
            {
                result = new jkotg(elementName, xmlNamespace);
                zisuh.gbcdu(result);
            }

            return result;
        }

        private cqorb baseSerializer;
        private dqlye searchParametersSerializer;

        public jkotg(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // The base serializer is fetched with a null element name, so its lookup key is just
            // the namespace and a slash, and its output nests inside the element opened by mrrhq.
            this.baseSerializer = cqorb.qpzfd(null, xmlNamespace);
        }

        public override void mrrhq(
            global::System.Xml.XmlWriter xml,
            fyrmv value
        )
        {
            /* write the "tag name" and the namespace */
            if ((this.zimpc != null))
            {
                xml.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }

            /* serialize fields of the base class */
            baseSerializer.mrrhq(xml, value);

            /* serialize the SearchParameters subeltement */
            if ((value.bvkcy != null))
            {
                this.searchParametersSerializer = dqlye.uwvgr("SearchParameters", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.searchParametersSerializer.mrrhq(xml, value.bvkcy);
            }

            /* close tag */
            if ((this.zimpc != null))
            {
                xml.WriteEndElement();
            }
        }

    }
}
