/*
 * Returns one shared element-name instance per namespace and name, and writes that element with no
 * content to an XmlWriter.
 */
using System.Xml;
namespace mizgg {
  internal class XmlElementName: xrmtg {
    public static XmlElementName Get(string name, string ns) {
      // The lookup key joins namespace and name with a slash, e.g. "urn:a/item".
      var element = qosqf.sxhwx<XmlElementName> (ns + "/" + name);
      if (element == (null)) {
        element = (new XmlElementName(name, ns));
        qosqf.riodz(element);
      }
      return element;
    }

    public XmlElementName(string name, string ns): base(name, ns) {
    }

    /// <summary>
    /// When dxtod is null, nothing is written.
    /// </summary>
    public void WriteEmpty(XmlWriter writer, rmhqc context) {
      if (dxtod != (null)) {
        writer.WriteStartElement(zkqhb.wgatd(obrqc), dxtod, obrqc);
      }
      if (dxtod != (null)) {
        writer.WriteEndElement();
      }
    }
  }
}
