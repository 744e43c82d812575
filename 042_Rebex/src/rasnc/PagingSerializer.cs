/*
 * Writes a paging value as XML: an optional wrapper element around a MaxEntriesReturned value,
 * which is written only when the paging object's tnacw flag is set. GetInstance asks ciatp for an
 * instance keyed namespace, slash, local name, and creates and registers one only when none comes
 * back.
 */
using System.Xml;

namespace rasnc {
    internal class PagingSerializer : xmckb {
        
        
        public static PagingSerializer GetInstance(string localName, string q) {
            PagingSerializer r = ciatp.rnkkh<PagingSerializer>(q + "/" + localName);
            if ((r == null)) {
                r = new PagingSerializer(localName, q);
                ciatp.tfkpi(r);
            }
            return r;
        }
        
        
        public PagingSerializer(string localName, string q) : 
                base(localName, q) {
        }
        
        
        public void Write(XmlWriter writer, giimh paging) {
            // When kplmf is null no wrapper is written, so output lands in the caller's open
            // element; this check and the one before WriteEndElement must stay in step.
            if ((this.kplmf != null)) {
                writer.WriteStartElement(illbb.iaqrm(this.emarv), this.kplmf, this.emarv);
            }
            if (paging.tnacw) {
                honyy.vndak(writer, paging.rlzio, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", rjpid.xozuu);
            }
            if ((this.kplmf != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
