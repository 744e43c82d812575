/*
 * Returns one shared instance per name and namespace pair, creating and registering it on first
 * request, and writes it as an empty XML element.
 */
namespace euyfk;
class xzyfn : cwyeb {
 public static xzyfn zwgly(string name, string namespaceUri) {
  // The lookup key joins the namespace and name with a slash, so "urn:a" and "b" give "urn:a/b".
  xzyfn element=kvgvh.ukhpu<xzyfn>(namespaceUri+"/"+name);
  if (element==null) {
   element=new xzyfn(name,namespaceUri);
   kvgvh.bjxty(element);
  }
  return element;
 }

 public xzyfn(string name,string namespaceUri):base(name,namespaceUri) {
 }

 public void qajwq(System.Xml.XmlWriter writer,xghjw context) {
  // When ukitg is null, nothing is written.
  if (ukitg!=null) writer.WriteStartElement(ruksx.veqyu(qdpty),ukitg,qdpty);
  if (ukitg!=null) writer.WriteEndElement();
 }
}
