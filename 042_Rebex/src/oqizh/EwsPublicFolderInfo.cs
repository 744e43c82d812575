/*
 * Returns one shared instance per key, creating and registering a new one only when the lookup
 * finds none; WriteTo writes an empty element.
 */
using oqizh;
using System.Xml;
namespace oqizh
{
 internal class EwsPublicFolderInfo : lbazv
 {
  public static EwsPublicFolderInfo GetOrCreate(string name, string namespaceUri)
  {
   // The key joins namespace and name with "/", e.g. "urn:x/Folder".
   EwsPublicFolderInfo info = aozer.blnce<EwsPublicFolderInfo>(namespaceUri + "/" + name);
   if (info == null) { info = new EwsPublicFolderInfo(name, namespaceUri); aozer.znckw(info); }
   return info;
  }
  public EwsPublicFolderInfo(string name, string namespaceUri) : base(name, namespaceUri) { }
  public void WriteTo(XmlWriter writer, xrvlj context)
  {
   // When xpiur is null nothing is written; otherwise the element, in namespace vfchr, opens and
   // closes with no content.
   if (this.xpiur != null) { writer.WriteStartElement(wmscn.wdhyh(vfchr), this.xpiur, vfchr); }
   if (this.xpiur != null) { writer.WriteEndElement(); }
  }
 }
}
