/*
 * Fills a psmhu from an XML element. The StartTime and EndTime text become DateTime values,
 * BusyType text goes through ogbzf.rjhro, and a nested CalendarEventDetails element is handed to
 * the jewvm parser from brpiq, whose weocm result becomes zddqg.
 */
using System;
using System.Xml;

namespace kdbmv;
internal class glsih : wmkpm<psmhu> {
    private jewvm detailsParser;
    /// <summary>
    /// Returns whatever kyvmi.pzgoh yields for the element name. Only when that is null is a new
    /// glsih built, passed to kyvmi.dzxae and returned.
    /// </summary>
    public static glsih uahmc(string elementName) {
        glsih ret = kyvmi.pzgoh<glsih>(elementName);
        if (ret == null) {
            ret = new glsih(elementName);
            kyvmi.dzxae(ret);
        }
        return ret;
    }
    public glsih(string elementName) : base(elementName) {
    }
    public override void acrsd(XmlReader r, psmhu instance) {
        if (jxunj(r)) {
            yvdwq(r);
        }
        do {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute) {
                switch (r.LocalName) {
                    case "StartTime":
                        // An empty element such as <StartTime/> has no text node, so the field
                        // keeps its earlier value. Without this check, Read would step past the
                        // element and take the value of whatever node follows it.
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.nxqzn = Convert.ToDateTime(value);
                        }
                        break;
                    case "EndTime":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.fbeky = Convert.ToDateTime(value);
                        }
                        break;
                    case "BusyType":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.uqgel = ogbzf.rjhro(value);
                        }
                        break;
                    case "CalendarEventDetails":
                        detailsParser = jewvm.brpiq("CalendarEventDetails");
                        instance.zddqg = detailsParser.weocm(r.ReadSubtree());
                        fwmup(r, "CalendarEventDetails");
                        break;
                }
            }
            if (yqwke) {
                yvdwq(r);
            }
        } while (mnarx(r));
    }
}
