/*
 * Writes a pdhyz restriction as XML: an optional wrapper element holding at most one child, picked
 * by the exact runtime type of ilidu from thirteen expression kinds. Each kind has its own
 * serializer, fetched through its factory with a fixed element name in the types namespace only
 * when that branch runs. dqlye calls this class for the Restriction child of search parameters.
 * The And branch, through tnewj and lzsqe, writes nested expressions in turn.
 */
namespace xxeeh
{
    /// <summary>
    /// RestrictionType serializer
    /// </summary>
    internal class dlooy : sqdeb<pdhyz>
    {
        public static dlooy gzjdu(global::System.String elementName, global::System.String xmlNamespace)
        {
            dlooy result = zisuh.wrqqn<dlooy>(xmlNamespace + "/" + elementName);
            if (result == null)
            {
                result = new dlooy(elementName, xmlNamespace);
                zisuh.gbcdu(result);
            }

            return result;
        }

        /// <summary>
        /// There is one field per possible expression type, and each is assigned only inside the
        /// matching branch of mrrhq, so any of them may still be null.
        /// </summary>
        private uliyf searchExpressionSerializer;
        private aylsw orSerializer;
        private tnewj andSerializer;
        private ooikv containsSerializer;
        private xytlv excludesSerializer;
        private sorhm existsSerializer;
        private rsbjt isEqualToSerializer;
        private xvjck isGreaterThanSerializer;
        private fubcm isGreaterThanOrEqualToSerializer;
        private cvkjs isLessThanSerializer;
        private apmsx isLessThanOrEqualToSerializer;
        private leclj isNotEqualToSerializer;
        private uioyz notSerializer;

        /// <summary>
        /// Nothing is fetched here, so constructing a dlooy creates no expression serializers.
        /// </summary>
        public dlooy(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(
            global::System.Xml.XmlWriter xml,
            pdhyz value
        )
        {
            /* write the "tag name" and the namespace */
            if ((this.zimpc != null))
            {
                xml.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }

            /* serialize the choice element */
            if ((value.ilidu != null))
            {
                // The checks compare exact runtime types, so an instance of a subclass of a listed
                // type matches none of them. Because the listed types are distinct, at most one
                // branch runs, and when none does the element stays empty.
                if (value.ilidu.GetType() == typeof(xcexb))
                {
                    // The serializer for this branch is looked up under the types namespace
                    // followed by "/SearchExpression", regardless of the namespace this dlooy was
                    // created with.
                    this.searchExpressionSerializer = uliyf.mqmyu("SearchExpression", "http://schemas.microsoft.com/exchange/services/2006/types");
                    // This case goes through rkjnr with the uncast value rather than mrrhq; lzsqe
                    // and ooikv call the same method to write their base-class fields.
                    this.searchExpressionSerializer.rkjnr(xml, value.ilidu);
                }

                if (value.ilidu.GetType() == typeof(drpil))
                {
                    this.orSerializer = aylsw.oxwnb("Or", "http://schemas.microsoft.com/exchange/services/2006/types");
                    // Casting through object lets the conversion compile whatever the declared
                    // type of ilidu is; the type check just above makes it succeed at run time.
                    this.orSerializer.mrrhq(xml, (drpil)(object)value.ilidu);
                }

                if (value.ilidu.GetType() == typeof(rsybg))
                {
                    this.andSerializer = tnewj.xkxtk("And", "http://schemas.microsoft.com/exchange/services/2006/types");
                    // The And serializer hands its operand list to lzsqe, which dispatches over
                    // these same expression types, so nested expressions are written recursively,
                    // one call level per level of nesting.
                    this.andSerializer.mrrhq(xml, (rsybg)(object)value.ilidu);
                }

                if (value.ilidu.GetType() == typeof(qeija))
                {
                    this.containsSerializer = ooikv.pltfe("Contains", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.containsSerializer.mrrhq(xml, (qeija)(object)value.ilidu);
                }

                if (value.ilidu.GetType() == typeof(ypedm))
                {
                    this.excludesSerializer = xytlv.liehp("Excludes", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.excludesSerializer.mrrhq(xml, (ypedm)(object)value.ilidu);
                }

                if (value.ilidu.GetType() == typeof(awjoj))
                {
                    this.existsSerializer = sorhm.ctcvh("Exists", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.existsSerializer.mrrhq(xml, (awjoj)(object)value.ilidu);
                }

                if (value.ilidu.GetType() == typeof(mfmsr))
                {
                    this.isEqualToSerializer = rsbjt.dpedk("IsEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.isEqualToSerializer.mrrhq(xml, (mfmsr)(object)value.ilidu);
                }

                if (value.ilidu.GetType() == typeof(taexc))
                {
                    this.isGreaterThanSerializer = xvjck.ofabe("IsGreaterThan", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.isGreaterThanSerializer.mrrhq(xml, (taexc)(object)value.ilidu);
                }

                if (value.ilidu.GetType() == typeof(kpblv))
                {
                    this.isGreaterThanOrEqualToSerializer = fubcm.sggdk("IsGreaterThanOrEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.isGreaterThanOrEqualToSerializer.mrrhq(xml, (kpblv)(object)value.ilidu);
                }

                if (value.ilidu.GetType() == typeof(oiock))
                {
                    this.isLessThanSerializer = cvkjs.mxncj("IsLessThan", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.isLessThanSerializer.mrrhq(xml, (oiock)(object)value.ilidu);
                }

                if (value.ilidu.GetType() == typeof(rseua))
                {
                    this.isLessThanOrEqualToSerializer = apmsx.jiigp("IsLessThanOrEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.isLessThanOrEqualToSerializer.mrrhq(xml, (rseua)(object)value.ilidu);
                }

                if (value.ilidu.GetType() == typeof(ojlio))
                {
                    this.isNotEqualToSerializer = leclj.mcikk("IsNotEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.isNotEqualToSerializer.mrrhq(xml, (ojlio)(object)value.ilidu);
                }

                if (value.ilidu.GetType() == typeof(ioecm))
                {
                    this.notSerializer = uioyz.hcwsi("Not", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.notSerializer.mrrhq(xml, (ioecm)(object)value.ilidu);
                }
            }

            /* close tag */
            if ((this.zimpc != null))
            {
                // This is guarded by the same zimpc check as the start tag, so start and end stay
                // paired; changing one test without the other leaves the XmlWriter with an
                // unbalanced element.
                xml.WriteEndElement();
            }
        }

    }
}
