/*
 * Writes an rsybg And expression as an optional wrapper element whose whole content, the base
 * fields and every operand, comes from a shared lzsqe serializer.
 */
namespace xxeeh
{
    /// <summary>
    /// And expression serializer
    /// </summary>
    internal class tnewj : sqdeb<rsybg>
    {
        public static tnewj xkxtk(global::System.String elementName, global::System.String xmlNamespace)
        {
            tnewj result = zisuh.wrqqn<tnewj>(xmlNamespace + "/" + elementName);
            if (result == null)
            {
                result = new tnewj(elementName, xmlNamespace);
                zisuh.gbcdu(result);
            }

            return result;
        }

        private lzsqe baseSerializer;

        public tnewj(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // The lzsqe instance comes from oksqe with a null name, keyed on the namespace plus a
            // slash, and this field is not reassigned afterwards.
            this.baseSerializer = lzsqe.oksqe(null, xmlNamespace);
        }

        public override void mrrhq(
            global::System.Xml.XmlWriter xml,
            rsybg value
        )
        {
            /* write the "tag name" and the namespace */
            if ((this.zimpc != null))
            {
                xml.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }

            /* serialize fields of the base class */
            baseSerializer.jvbcv(xml, value);

            /* close tag */
            if ((this.zimpc != null))
            {
                xml.WriteEndElement();
            }
        }

    }
}
