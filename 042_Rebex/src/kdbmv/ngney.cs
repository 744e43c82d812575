/*
 * Reads a scdst from XML, keeping only the text of an ExternalDirectoryObjectId child as kbbwb.
 * Any other element or attribute name is passed over by the switch.
 */
using System;
using System.Xml;

namespace kdbmv;
internal class ngney : wmkpm<scdst> {
    /// <summary>
    /// Reuses what kyvmi.pzgoh returns for the name. Only on null does it build a new ngney and
    /// register it through kyvmi.dzxae.
    /// </summary>
    public static ngney sykvn(string elementName) {
        ngney ret = kyvmi.pzgoh<ngney>(elementName);
        if (ret == null) {
            ret = new ngney(elementName);
            kyvmi.dzxae(ret);
        }
        return ret;
    }
    public ngney(string elementName) : base(elementName) {
    }
    public override void acrsd(XmlReader r, scdst instance) {
        if (jxunj(r)) {
            yvdwq(r);
        }
        do {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute) {
                switch (r.LocalName) {
                    case "ExternalDirectoryObjectId":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.kbbwb = value;
                        }
                        break;
                }
            }
            if (yqwke) {
                yvdwq(r);
            }
        } while (mnarx(r));
    }
}
