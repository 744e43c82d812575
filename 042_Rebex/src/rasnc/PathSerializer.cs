/*
 * Writes a path value as XML and picks the element by the runtime type of path.qenoq:
 * IndexedFieldURI for ccimg, ExtendedFieldURI for scjxb and FieldURI for emgqb, all in the
 * Exchange types namespace. Instances are fetched from ciatp under namespace, slash, local name,
 * or created and registered there when missing. An optional wrapper element surrounds the output
 * when kplmf is set.
 */
using System.Xml;

namespace rasnc {
    internal class PathSerializer : xmckb {
        
        
        private tkxzk indexedFieldSerializer;
        
        
        private xxnlu extendedFieldSerializer;
        
        
        private jmwrz fieldSerializer;
        
        
        public static PathSerializer GetInstance(string localName, string q) {
            PathSerializer r = ciatp.rnkkh<PathSerializer>(q + "/" + localName);
            if ((r == null)) {
                r = new PathSerializer(localName, q);
                ciatp.tfkpi(r);
            }
            return r;
        }
        
        
        public PathSerializer(string localName, string q) : 
                base(localName, q) {
        }
        
        
        public void Write(XmlWriter writer, wlbcu path) {
            if ((this.kplmf != null)) {
                writer.WriteStartElement(illbb.iaqrm(this.emarv), this.kplmf, this.emarv);
            }
            if ((path.qenoq != null)) {
                // GetType equality matches exact types only, so a subclass of any of the three
                // writes nothing here, and a null qenoq leaves only the wrapper or no output at
                // all.
                if ((path.qenoq.GetType() == typeof(ccimg))) {
                    this.indexedFieldSerializer = tkxzk.uuvkf("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldSerializer.zstak(writer, ((ccimg)((object)path.qenoq)));
                }
                if ((path.qenoq.GetType() == typeof(scjxb))) {
                    this.extendedFieldSerializer = xxnlu.kkkhq("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldSerializer.zstak(writer, ((scjxb)((object)path.qenoq)));
                }
                if ((path.qenoq.GetType() == typeof(emgqb))) {
                    this.fieldSerializer = jmwrz.aayrs("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldSerializer.zstak(writer, ((emgqb)((object)path.qenoq)));
                }
            }
            if ((this.kplmf != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
