/*
 * Writes a qeija contains expression as XML: an optional wrapper, the base search-expression
 * fields through uliyf, and the containment mode and comparison when their flags are set. It then
 * writes the property path chosen by the runtime type of hutxi, and the Constant child through
 * kfsow when present. The path and constant serializers are fetched by fixed names in the types
 * namespace at the point of use. dlooy and lzsqe both reach this class through pltfe under the
 * name "Contains".
 */
namespace xxeeh
{
    /// <summary>
    /// ContainsExpressionType serializer
    /// </summary>
    internal class ooikv : sqdeb<qeija>
    {
        public static ooikv pltfe(global::System.String elementName, global::System.String xmlNamespace)
        {
            ooikv result = zisuh.wrqqn<ooikv>(xmlNamespace + "/" + elementName);
            if (result == null)
            {
                result = new ooikv(elementName, xmlNamespace);
                zisuh.gbcdu(result);
            }

            return result;
        }

        private uliyf baseSerializer;
        private bhqyz fieldUriSerializer;
        private rvtoo extendedFieldUriSerializer;
        private notit indexedFieldUriSerializer;
        private kfsow constantSerializer;

        public ooikv(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = uliyf.mqmyu(null, xmlNamespace);
        }

        public override void mrrhq(
            global::System.Xml.XmlWriter xml,
            qeija value
        )
        {
            /* write the "tag name" and the namespace */
            if ((this.zimpc != null))
            {
                xml.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }

            /* serialize fields of the base class */
            baseSerializer.rkjnr(xml, value);

            /* serialize the ContainmentMode attribute */
            if ((value.jiwqk == true))
            {
                // Mode and comparison are each gated by their own flag, jiwqk and bbfmo, not by
                // their values, and both go through ylrii.rjvsn with psgpe.bsajy.
                ylrii.rjvsn(xml, value.bmplu, "ContainmentMode", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }

            /* serialize the ContainmentComparison attribute */
            if ((value.bbfmo == true))
            {
                ylrii.rjvsn(xml, value.pocfq, "ContainmentComparison", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }

            /* serialize the choice element */
            if ((value.hutxi != null))
            {
                // Matching is by exact type: pncat, sxplq and psjto map to FieldURI,
                // ExtendedFieldURI and IndexedFieldURI. Any other type, including a subclass,
                // writes no path, and a null hutxi writes none either.
                if (value.hutxi.GetType() == typeof(pncat))
                {
                    this.fieldUriSerializer = bhqyz.qvbjt("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldUriSerializer.mrrhq(xml, (pncat)(object)value.hutxi);
                }

                if (value.hutxi.GetType() == typeof(sxplq))
                {
                    this.extendedFieldUriSerializer = rvtoo.qgvfi("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldUriSerializer.mrrhq(xml, (sxplq)(object)value.hutxi);
                }

                if (value.hutxi.GetType() == typeof(psjto))
                {
                    this.indexedFieldUriSerializer = notit.kkyae("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldUriSerializer.mrrhq(xml, (psjto)(object)value.hutxi);
                }
            }

            /* serialize the Constant subeltement */
            if ((value.hlexk != null))
            {
                // Constant is written after the path, so a value with both set yields the path
                // element followed by Constant.
                this.constantSerializer = kfsow.dhtzu("Constant", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.constantSerializer.mrrhq(xml, value.hlexk);
            }

            /* close tag */
            if ((this.zimpc != null))
            {
                xml.WriteEndElement();
            }
        }

    }
}
