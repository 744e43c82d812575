/*
 * Writes an rtmre value as XML by opening its own element, when it has a name, and letting a cqorb
 * serializer write the inherited content inside it.
 */
namespace xxeeh
{
    internal class bnfiu : sqdeb<rtmre>
    {
        public static bnfiu jissu(global::System.String elementName, global::System.String xmlNamespace)
        {
            // The lookup key is the namespace, a slash and the element name. String concatenation
            // treats null as empty, so a null name gives just the namespace followed by a slash.
            bnfiu result = zisuh.wrqqn<bnfiu>(xmlNamespace + "/" + elementName);
            if (result == null)
            {
                result = new bnfiu(elementName, xmlNamespace);
                zisuh.gbcdu(result);
            }

            return result;
        }

        private cqorb baseSerializer;

        public bnfiu(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = cqorb.qpzfd(null, xmlNamespace);
        }

        public override void mrrhq(
            global::System.Xml.XmlWriter xml,
            rtmre value
        )
        {
            /* write the "tag name" and the namespace */
            if ((this.zimpc != null))
            {
                xml.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }

            /* serialize fields of the base class */
            baseSerializer.mrrhq(xml, value);

            /* close tag */
            if ((this.zimpc != null))
            {
                xml.WriteEndElement();
            }
        }

    }
}
