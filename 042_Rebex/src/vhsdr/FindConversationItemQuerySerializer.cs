/*
 * Writes a yjhxv value as XML, optionally wrapped in an element named by lhfxj and sxvfy. The
 * content is a single field URI element, chosen by the runtime type of p1.wjlji. GetOrCreate looks
 * up an instance under the key ns + "/" + id. When that lookup returns null, it builds an instance
 * and passes it to jcmhq.zelnz.
 */
namespace vhsdr {
    internal class FindConversationItemQuerySerializer : hodil {
        
        /// <summary>
        /// Each of these three fields is reassigned on every Write call that takes its branch, so
        /// it holds only the serializer used most recently.
        /// </summary>
        private kvaun indexedFieldUriSerializer;
        
        private uqnwo extendedFieldUriSerializer;
        
        private ztize fieldUriSerializer;
        
        /// <param name="id">The id.</param>
        /// <param name="ns">The ns.</param>
        public static FindConversationItemQuerySerializer GetOrCreate(string id, string ns) { 
            var o = jcmhq.xlbne<FindConversationItemQuerySerializer>(ns + "/" + id); 
            if (o == null) { 
                o = new FindConversationItemQuerySerializer(id, ns); 
                jcmhq.zelnz(o); 
            } 
            return o; 
        } 
        
        public FindConversationItemQuerySerializer(string id, string ns) : 
                base(id, ns) {
        }
        
        public void Write(System.Xml.XmlWriter p0, yjhxv p1) {
            if ((this.lhfxj != null)) {
                p0.WriteStartElement(lmscw.dknqk(this.sxvfy), this.lhfxj, this.sxvfy);
            }
            if ((p1.wjlji != null)) {
                // Types are compared exactly with GetType, so an instance of a subclass of hbrxt,
                // ibohj or vjiiy matches no branch.
                if ((p1.wjlji.GetType() == typeof(hbrxt))) {
                    this.indexedFieldUriSerializer = kvaun.fojku("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldUriSerializer.iaxao(p0, ((hbrxt)(p1.wjlji)));
                }
                 else {
                    if ((p1.wjlji.GetType() == typeof(ibohj))) {
                        this.extendedFieldUriSerializer = uqnwo.bcudh("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.extendedFieldUriSerializer.iaxao(p0, ((ibohj)(p1.wjlji)));
                    }
                     else {
                        // When wjlji is null or of any other type, nothing is written between the
                        // start and end of the wrapper element.
                        if ((p1.wjlji.GetType() == typeof(vjiiy))) {
                            this.fieldUriSerializer = ztize.huydo("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                            this.fieldUriSerializer.iaxao(p0, ((vjiiy)(p1.wjlji)));
                        }
                    }
                }
            }
            if ((this.lhfxj != null)) {
                p0.WriteEndElement();
            }
        }
    }
}
