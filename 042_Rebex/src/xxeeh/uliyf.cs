/*
 * Reuses or creates a registered element for a namespace and name, and writes it as an empty XML
 * element.
 */
using System.Xml;

namespace xxeeh {
internal class uliyf : zwemy {
  public static uliyf mqmyu(string elementName, string xmlNamespace) {

    // The lookup key joins namespace and name with a slash, so "urn:a" and "b" give "urn:a/b".
    uliyf element = zisuh.wrqqn<uliyf>(xmlNamespace + "/" + elementName);
    if (element == null) {
      element = new uliyf(elementName, xmlNamespace);
      zisuh.gbcdu(element);
    }
    return element;
  }

  public uliyf(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
  }

  public void rkjnr(XmlWriter writer, xcexb context) {
    if (zimpc != null) {
      // Nothing is written when zimpc is null.
      writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
    }
    if (zimpc != null) {
      writer.WriteEndElement();
    }
  }
}
}
