/*
 * Hands out shared per-name instances that write a value's enum member as XML, optionally wrapped
 * in an outer element.
 */
using System;
using System.Xml;
namespace anqtx {
    internal class caiph: bwmvb {
        public static caiph ycjoc(string elementName, string xmlNamespace) {
            // Key joins namespace and name with a slash; a miss creates and registers the instance
            // so later calls reuse it.
            caiph b = lwocp.glybm<caiph>(xmlNamespace + "/" + elementName);
            if (b == null) {
                b = new caiph(elementName, xmlNamespace);
                lwocp.juknk(b);
            }
            return b;
        }
        public caiph(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
        }
        public void lyjwk(System.Xml.XmlWriter writer, nxiao value) {
            // The same null check guards the end element, so the wrapper stays balanced.
            if (vxmgv != null) {
                writer.WriteStartElement(cuaui.pxnjz(wgare), vxmgv, wgare);
            }
            qtbkb.vktws(writer, (Enum)value.yiewj, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", ivyws.wcghf);
            if (vxmgv != null) {
                writer.WriteEndElement();
            }
        }
    }
}
