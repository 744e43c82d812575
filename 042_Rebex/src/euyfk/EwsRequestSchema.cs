/*
 * Writes EWS request fragments as XML: an Order element and a field path that can be an
 * IndexedFieldURI, ExtendedFieldURI or FieldURI element. Each class has a GetOrCreate factory that
 * looks up an instance by the key target + "/" + name. If none is found, it creates a new instance
 * and passes it to kvgvh.bjxty. Write puts the content inside an optional wrapper element.
 */
using System.Xml;
using System.Xml.Serialization;
using euyfk;
namespace euyfk {
internal class OrderElementWriter : cwyeb {

    public static OrderElementWriter GetOrCreate(string name, string target) {
        // The lookup key joins target and name with a slash, so name "Order" with target "ns"
        // gives "ns/Order".
        OrderElementWriter obj = kvgvh.ukhpu<OrderElementWriter>(target + "/" + name);
        if (obj == null) {
            obj = new OrderElementWriter(name, target);
            kvgvh.bjxty(obj);
        }
        return obj;
    }
    
    public OrderElementWriter(string name, string target) : 
            base(name, target) {

    }

    public void Write(System.Xml.XmlWriter writer, euyfk.fnpre value) { 
        // wrapper
        if (this.ukitg != null) {
            // The wrapper is opened only when ukitg is non-null, and the closing call below makes
            // the same check, so start and end elements always pair up.
            writer.WriteStartElement(ruksx.veqyu(this.qdpty), this.ukitg, this.qdpty);
        }
        // element
        
        iczhi.huphv(writer, value.clwdc, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ghslm.njyrx);
        // end wrapper
        if (this.ukitg != null) {
            writer.WriteEndElement();
        }
    }
}

internal class FieldPathWriter : cwyeb {
    
    private mmtmi indexedFieldWriter;
    
    private dzagm extendedFieldWriter;
    
    private sgsxq fieldWriter;

    public static FieldPathWriter GetOrCreate(string name, string target) {
        FieldPathWriter obj = kvgvh.ukhpu<FieldPathWriter>(target + "/" + name);
        if (obj == null) {
            obj = new FieldPathWriter(name, target);
            kvgvh.bjxty(obj);
        }
        return obj;
    }
    
    public FieldPathWriter(string name, string target) : 
            base(name, target) {

    }

    public void Write(System.Xml.XmlWriter writer, euyfk.ebplo value) { 
        // wrapper
        if (this.ukitg != null) {
            writer.WriteStartElement(ruksx.veqyu(this.qdpty), this.ukitg, this.qdpty);
        }
        // element
        if ((value.ibtas != null)) {
            // These are exact type matches, so a subclass of any of the three types matches no
            // branch and only the wrapper, if any, is written.
            if ((value.ibtas.GetType() == typeof(euyfk.zyqtz))) {
                // The sub-writer field is fetched again on every call, using the element name and
                // the types namespace.
                this.indexedFieldWriter = mmtmi.titzg("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                ((mmtmi)(this.indexedFieldWriter)).ncdav(writer, ((zyqtz)((object)value.ibtas)));
            }
            if ((value.ibtas.GetType() == typeof(iqnik))) {
                this.extendedFieldWriter = dzagm.nmnin("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                ((dzagm)(this.extendedFieldWriter)).ncdav(writer, ((iqnik)((object)value.ibtas)));
            }
            if ((value.ibtas.GetType() == typeof(fcbsr))) {
                this.fieldWriter = sgsxq.kvtpx("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                ((sgsxq)(this.fieldWriter)).ncdav(writer, ((fcbsr)((object)value.ibtas)));
            }
        }
        // end wrapper
        if (this.ukitg != null) {
            writer.WriteEndElement();
        }
    }
}
}
