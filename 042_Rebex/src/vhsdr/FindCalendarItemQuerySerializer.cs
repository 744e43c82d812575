/*
 * Writes an npgrf value as XML, optionally wrapped in an element named by lhfxj and sxvfy.
 * GetOrCreate looks up an instance under the key ns + "/" + id (ns "t" and id "Q" give "t/Q").
 * When that lookup returns null, it builds an instance and passes it to jcmhq.zelnz.
 */
namespace vhsdr {
    internal class FindCalendarItemQuerySerializer : hodil {
        
        /// <param name="id">The id.</param>
        /// <param name="ns">The ns.</param>
        public static FindCalendarItemQuerySerializer GetOrCreate(string id, string ns) { 
            var o = jcmhq.xlbne<FindCalendarItemQuerySerializer>(ns + "/" + id); 
            if (o == null) { 
                o = new FindCalendarItemQuerySerializer(id, ns); 
                jcmhq.zelnz(o); 
            } 
            return o; 
        } 
        
        public FindCalendarItemQuerySerializer(string id, string ns) : 
                base(id, ns) {
        }
        
        public void Write(System.Xml.XmlWriter p0, npgrf p1) {
            if ((this.lhfxj != null)) {
                p0.WriteStartElement(lmscw.dknqk(this.sxvfy), this.lhfxj, this.sxvfy);
            }
            irbyj.cwxeu(p0, p1.gwgem, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", qhhai.pvsqb);
            // This test must match the one before the start element, because an unmatched
            // WriteEndElement would close the caller's element instead.
            if ((this.lhfxj != null)) {
                p0.WriteEndElement();
            }
        }
    }
}
