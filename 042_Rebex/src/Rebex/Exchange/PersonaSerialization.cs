/*
 * Writes a DMY-based type that carries five optional paging values and an optional DLExpansion
 * child, together with that child. RDD writes the base fields inline, then each paging value whose
 * flag is set, then hands value.MP to ZPD. ZPD writes the same five paging names, but in the types
 * namespace instead of the messages namespace, followed by one Mailbox element through FEY for
 * each entry that is exactly a TVD.
 */
namespace Rebex.Exchange {
    using System.Xml;
    using System.Xml.Serialization;
    
    
    internal class RDD : VTY<CKP> {
        
        private DMY baseSerializer;
        
        private ZPD dlExpansionSerializer;
        
        public RDD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // A null element name makes the DMY fields appear directly inside this element, ahead
            // of the paging values.
            this.baseSerializer = DMY.YT(null, xmlNamespace);
        }
        
        public static RDD YT(string elementName, string xmlNamespace) {
            RDD serializer = CW.I<RDD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new RDD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, CKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            this.baseSerializer.ZT(writer, ((GND)(value)));
            // Each value has its own boolean presence flag (EP for AP, NP for QP, VP for UP, XP
            // for PP, OP for SP). A false flag omits that element, and the elements that remain
            // keep this fixed order; with only NP and OP set, the output is NumeratorOffset
            // followed by TotalItemsInView.
            if (value.EP) {
                ValueWriter.D(writer, value.AP, "IndexedPagingOffset", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
            }
            if (value.NP) {
                ValueWriter.D(writer, value.QP, "NumeratorOffset", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
            }
            if (value.VP) {
                ValueWriter.D(writer, value.UP, "AbsoluteDenominator", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
            }
            if (value.XP) {
                ValueWriter.D(writer, value.PP, "IncludesLastItemInRange", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
            }
            if (value.OP) {
                ValueWriter.D(writer, value.SP, "TotalItemsInView", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
            }
            // A null MP omits DLExpansion entirely; otherwise ZPD writes it last, after every
            // paging value.
            if ((value.MP != null)) {
                this.dlExpansionSerializer = ZPD.YT("DLExpansion", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.dlExpansionSerializer.ZT(writer, value.MP);
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    internal class ZPD : VTY<IKP> {
        
        private FEY mailboxSerializer;
        
        public ZPD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static ZPD YT(string elementName, string xmlNamespace) {
            ZPD serializer = CW.I<ZPD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new ZPD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// ZPD has no base serializer, so its output starts with the flagged paging values.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, IKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            if (value.J) {
                ValueWriter.D(writer, value.D, "IndexedPagingOffset", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            }
            if (value.I) {
                ValueWriter.D(writer, value.C, "NumeratorOffset", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            }
            if (value.L) {
                ValueWriter.D(writer, value.W, "AbsoluteDenominator", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            }
            if (value.T) {
                ValueWriter.D(writer, value.B, "IncludesLastItemInRange", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            }
            if (value.A) {
                ValueWriter.D(writer, value.M, "TotalItemsInView", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            }
            if ((value.Z != null)) {
                for (int index = 0; (index < value.Z.Length); index = (index + 1)) {
                    // Only entries whose runtime type is exactly TVD become Mailbox elements;
                    // entries of other types are skipped, and a null array writes no Mailbox
                    // elements.
                    if ((value.Z[index].GetType() == typeof(TVD))) {
                        this.mailboxSerializer = FEY.YT("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.mailboxSerializer.ZT(writer, ((TVD)(value.Z[index])));
                    }
                }
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
