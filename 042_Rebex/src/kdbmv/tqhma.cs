/*
 * Builds a bmswg from two nested elements, each read by its own parser: ResponseMessage goes
 * through zhxsz into rsyhm, and FreeBusyView goes through vtwra into nhnuu. Each nested parse
 * receives only its element's subtree, and fwmup is then called with that element's name.
 */
using System;
using System.Xml;

namespace kdbmv;
internal class tqhma : wmkpm<bmswg> {
    private zhxsz responseMessageParser;
    private vtwra freeBusyViewParser;
    public static tqhma zgkry(string elementName) {
        tqhma ret = kyvmi.pzgoh<tqhma>(elementName);
        if (ret == null) {
            ret = new tqhma(elementName);
            kyvmi.dzxae(ret);
        }
        return ret;
    }
    public tqhma(string elementName) : base(elementName) {
    }
    public override void acrsd(XmlReader r, bmswg instance) {
        if (jxunj(r)) {
            yvdwq(r);
        }
        do {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute) {
                switch (r.LocalName) {
                    case "ResponseMessage":
                        // The parser is fetched again for every ResponseMessage met, so the field
                        // holds the last one fetched. If the element repeats, the later parse
                        // overwrites rsyhm.
                        responseMessageParser = zhxsz.jhuyf("ResponseMessage");
                        instance.rsyhm = responseMessageParser.weocm(r.ReadSubtree());
                        fwmup(r, "ResponseMessage");
                        break;
                    case "FreeBusyView":
                        freeBusyViewParser = vtwra.eovcf("FreeBusyView");
                        instance.nhnuu = freeBusyViewParser.weocm(r.ReadSubtree());
                        fwmup(r, "FreeBusyView");
                        break;
                }
            }
            if (yqwke) {
                yvdwq(r);
            }
        } while (mnarx(r));
    }
}
