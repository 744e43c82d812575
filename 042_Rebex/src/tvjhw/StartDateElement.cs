/*
 * Writes an item's StartDate value to an XML writer, optionally inside a wrapper element, and
 * looks up instances by a namespace/name key.
 */
namespace tvjhw {
  internal class StartDateElement : nqxhk {
    public static StartDateElement GetOrCreate(string name, string ns) {
      // The key joins the namespace and the name, so ns "t" and name "x" give "t/x".
      StartDateElement element = fukho.sxcap<StartDateElement>(ns + "/" + name);
      if (element == null) {
        element = new StartDateElement(name, ns);
        fukho.wnxxe(element);
      }
      return element;
    }

    public StartDateElement(string name, string ns) : base(name, ns) {
    }

    public void Write(
      System.Xml.XmlWriter writer,
      xyaws item) {
      if (this.qmhtt != null)
        writer.WriteStartElement(roiif.cjvmw(this.zksod), this.qmhtt, this.zksod);
      kvoyx.wmjcp(writer, item.nbihv, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", aaxvv.fdxeh);
      // Without a wrapper start element there is nothing to close, so this return keeps start and
      // end paired.
      if (this.qmhtt == null)
        return;
      writer.WriteEndElement();
    }
  }
}
