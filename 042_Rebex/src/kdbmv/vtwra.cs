/*
 * Fills a munpe. FreeBusyViewType text is converted with aztzh.qqibz and MergedFreeBusy text is
 * kept as is. CalendarEventArray becomes an array of psmhu parsed by glsih, and WorkingHours is
 * handed to the nybge parser. tqhma calls this parser for its FreeBusyView child.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace kdbmv;
internal class vtwra : wmkpm<munpe> {
    private glsih eventParser;
    private nybge workingHoursParser;
    public static vtwra eovcf(string elementName) {
        vtwra ret = kyvmi.pzgoh<vtwra>(elementName);
        if (ret == null) {
            ret = new vtwra(elementName);
            kyvmi.dzxae(ret);
        }
        return ret;
    }
    public vtwra(string elementName) : base(elementName) {
    }
    public override void acrsd(XmlReader r, munpe instance) {
        if (jxunj(r)) {
            yvdwq(r);
        }
        do {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute) {
                switch (r.LocalName) {
                    case "FreeBusyViewType":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.teqkb = aztzh.qqibz(value);
                        }
                        break;
                    case "MergedFreeBusy":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.ifust = value;
                        }
                        break;
                    case "CalendarEventArray": {
                        // The array is walked through its own subtree reader, advanced by biwiw
                        // and yvdwq, which keeps the loop inside the array element. Each matching
                        // child is parsed from a further nested subtree by glsih's weocm.
                        XmlReader reader = r.ReadSubtree();
                        List<psmhu> list = new List<psmhu>();
                        while (biwiw(reader)) {
                            if (r.NodeType == XmlNodeType.Element && reader.LocalName == "CalendarEvent") {
                                eventParser = glsih.uahmc("CalendarEvent");
                                list.Add(eventParser.weocm(reader.ReadSubtree()));
                                fwmup(r, "CalendarEvent");
                            }
                            yvdwq(reader);
                        }
                        // If the array holds no CalendarEvent children, xofti becomes an empty
                        // array rather than null. When the array element is absent, xofti is not
                        // assigned here at all.
                        instance.xofti = list.ToArray();
                        break;
                    }
                    case "WorkingHours":
                        workingHoursParser = nybge.fqgbc("WorkingHours");
                        instance.tpjcu = workingHoursParser.weocm(r.ReadSubtree());
                        fwmup(r, "WorkingHours");
                        break;
                }
            }
            if (yqwke) {
                yvdwq(r);
            }
        } while (mnarx(r));
    }
}
