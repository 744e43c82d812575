/*
 * Returns one cached instance per namespace-and-name key, registering a new one on a miss, and
 * writes it as an empty XML element.
 */
using System.Xml;
namespace chfvc {
internal class hzvdn : wphvo {
public static hzvdn norjp(string name,string ns){
hzvdn instance=whlsz.dwime<hzvdn>(ns+"/"+name);
if (null == instance) { instance = new hzvdn(name,ns); whlsz.arodq(instance); }
return instance;
}
public hzvdn(string name, string ns) : base (name, ns) {
}
public void siwco(XmlWriter writer, jgrku context) {
// Nothing is written when nipwp is null.
if (nipwp != null) { writer.WriteStartElement(yxmdm.wwugt(srsbv), nipwp, srsbv); }
if (nipwp != null) { writer.WriteEndElement(); }
}
}
}
