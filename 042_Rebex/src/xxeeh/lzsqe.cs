/*
 * Writes an uthfl value holding a list of search expressions: an optional wrapper, the base
 * search-expression fields through uliyf, then one child element for each entry of lwvgr, in list
 * order and with no enclosing list element. Unlike the other serializers here, it derives from
 * zwemy and exposes jvbcv instead of overriding mrrhq; tnewj calls it to write the operands of an
 * And expression. Each entry is dispatched on its exact runtime type to one of thirteen
 * serializers. The And branch reaches tnewj again, so nested expressions recurse through the two
 * classes.
 */
namespace xxeeh
{
    internal class lzsqe : zwemy
    {
        public static lzsqe oksqe(global::System.String elementName, global::System.String xmlNamespace)
        {
            lzsqe result = zisuh.wrqqn<lzsqe>(xmlNamespace + "/" + elementName);
            if (result == null)
            {
                result = new lzsqe(elementName, xmlNamespace);
                zisuh.gbcdu(result);
            }

            return result;
        }

        /// <summary>
        /// baseSerializer and searchExpressionSerializer are both uliyf instances but are fetched
        /// under different keys: the namespace with a null name here, and the types namespace with
        /// "SearchExpression" inside the loop.
        /// </summary>
        private uliyf baseSerializer;
        private ooikv containsSerializer;
        private rsbjt isEqualToSerializer;
        private fubcm isGreaterThanOrEqualToSerializer;
        private cvkjs isLessThanSerializer;
        private apmsx isLessThanOrEqualToSerializer;
        private leclj isNotEqualToSerializer;
        private uioyz notSerializer;
        private aylsw orSerializer;
        private uliyf searchExpressionSerializer;
        private xvjck isGreaterThanSerializer;
        private xytlv excludesSerializer;
        private tnewj andSerializer;
        private sorhm existsSerializer;

        public lzsqe(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // Only the base serializer is fetched at construction. Fetching the operand
            // serializers at use keeps this constructor from calling the tnewj constructor, which
            // itself asks lzsqe.oksqe for an instance.
            this.baseSerializer = uliyf.mqmyu(null, xmlNamespace);
        }

        public void jvbcv(global::System.Xml.XmlWriter xml, uthfl value)
        {
            /* write the "tag name" and the namespace */
            if ((this.zimpc != null))
            {
                xml.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }

            /* serialize fields of the base class */
            this.baseSerializer.rkjnr(xml, value);

            /* serialize the Item element */
            if ((value.lwvgr != null))
            {
                // A null lwvgr writes no operands. Since no wrapper element encloses them, an
                // empty list and a null list produce the same output.
                foreach (var expression in value.lwvgr)
                {
                    // Each test compares exact runtime types, so at most one branch fires per
                    // entry. An entry of any other type, including a subclass of a listed one,
                    // produces no output, and a null entry throws at GetType.
                    if (expression.GetType() == typeof(qeija))
                    {
                        this.containsSerializer = ooikv.pltfe("Contains", "http://schemas.microsoft.com/exchange/services/2006/types");
                        // The cast through object compiles for any declared element type of lwvgr;
                        // the type test above makes it succeed.
                        this.containsSerializer.mrrhq(xml, (qeija)(object)expression);
                    }

                    if (expression.GetType() == typeof(mfmsr))
                    {
                        this.isEqualToSerializer = rsbjt.dpedk("IsEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.isEqualToSerializer.mrrhq(xml, (mfmsr)(object)expression);
                    }

                    if (expression.GetType() == typeof(kpblv))
                    {
                        this.isGreaterThanOrEqualToSerializer = fubcm.sggdk("IsGreaterThanOrEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.isGreaterThanOrEqualToSerializer.mrrhq(xml, (kpblv)(object)expression);
                    }

                    if (expression.GetType() == typeof(oiock))
                    {
                        this.isLessThanSerializer = cvkjs.mxncj("IsLessThan", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.isLessThanSerializer.mrrhq(xml, (oiock)(object)expression);
                    }

                    if (expression.GetType() == typeof(rseua))
                    {
                        this.isLessThanOrEqualToSerializer = apmsx.jiigp("IsLessThanOrEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.isLessThanOrEqualToSerializer.mrrhq(xml, (rseua)(object)expression);
                    }

                    if (expression.GetType() == typeof(ojlio))
                    {
                        this.isNotEqualToSerializer = leclj.mcikk("IsNotEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.isNotEqualToSerializer.mrrhq(xml, (ojlio)(object)expression);
                    }

                    if (expression.GetType() == typeof(ioecm))
                    {
                        this.notSerializer = uioyz.hcwsi("Not", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.notSerializer.mrrhq(xml, (ioecm)(object)expression);
                    }

                    if (expression.GetType() == typeof(drpil))
                    {
                        this.orSerializer = aylsw.oxwnb("Or", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.orSerializer.mrrhq(xml, (drpil)(object)expression);
                    }

                    if (expression.GetType() == typeof(xcexb))
                    {
                        this.searchExpressionSerializer = uliyf.mqmyu("SearchExpression", "http://schemas.microsoft.com/exchange/services/2006/types");
                        // This branch passes the entry uncast to rkjnr, the same method used above
                        // for this value's own base fields.
                        this.searchExpressionSerializer.rkjnr(xml, expression);
                    }

                    if (expression.GetType() == typeof(taexc))
                    {
                        this.isGreaterThanSerializer = xvjck.ofabe("IsGreaterThan", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.isGreaterThanSerializer.mrrhq(xml, (taexc)(object)expression);
                    }

                    if (expression.GetType() == typeof(ypedm))
                    {
                        this.excludesSerializer = xytlv.liehp("Excludes", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.excludesSerializer.mrrhq(xml, (ypedm)(object)expression);
                    }

                    if (expression.GetType() == typeof(rsybg))
                    {
                        // This is the recursion point: tnewj writes an And element and hands its
                        // operands back to jvbcv on its lzsqe, so each level of nesting adds one
                        // tnewj call and one jvbcv call.
                        this.andSerializer = tnewj.xkxtk("And", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.andSerializer.mrrhq(xml, (rsybg)(object)expression);
                    }

                    if (expression.GetType() == typeof(awjoj))
                    {
                        this.existsSerializer = sorhm.ctcvh("Exists", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.existsSerializer.mrrhq(xml, (awjoj)(object)expression);
                    }
                }
            }

            /* close tag */
            if ((this.zimpc != null))
            {
                // This is paired with the start tag by the same zimpc test.
                xml.WriteEndElement();
            }
        }

    }
}
