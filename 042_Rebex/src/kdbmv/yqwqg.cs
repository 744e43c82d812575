/*
 * Reads a uhwbl. Its FreeBusyResponseArray is collected into an array of bmswg, one per
 * FreeBusyResponse parsed by tqhma, and its SuggestionsResponse is parsed by xzgyh into vsltn.
 * Through tqhma, vtwra and glsih, the parse reaches down to the event details read by jewvm.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace kdbmv;
internal class yqwqg : wmkpm<uhwbl> {
    private tqhma freeBusyResponseParser;
    private xzgyh suggestionsParser;
    public static yqwqg rqkab(string elementName) {
        yqwqg ret = kyvmi.pzgoh<yqwqg>(elementName);
        if (ret == null) {
            ret = new yqwqg(elementName);
            kyvmi.dzxae(ret);
        }
        return ret;
    }
    public yqwqg(string elementName) : base(elementName) {
    }
    public override void acrsd(XmlReader r, uhwbl instance) {
        if (jxunj(r)) {
            yvdwq(r);
        }
        do {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute) {
                switch (r.LocalName) {
                    case "FreeBusyResponseArray": {
                        // Uses the same array pattern as vtwra: a subtree reader confined to the
                        // array element is advanced with biwiw and yvdwq. Each child that passes
                        // the test gets a fresh subtree for tqhma's weocm.
                        XmlReader reader = r.ReadSubtree();
                        List<bmswg> list = new List<bmswg>();
                        while (biwiw(reader)) {
                            if (r.NodeType == XmlNodeType.Element && reader.LocalName == "FreeBusyResponse") {
                                freeBusyResponseParser = tqhma.zgkry("FreeBusyResponse");
                                list.Add(freeBusyResponseParser.weocm(reader.ReadSubtree()));
                                fwmup(r, "FreeBusyResponse");
                            }
                            yvdwq(reader);
                        }
                        // An array with no matching children yields an empty bmswg array, not
                        // null.
                        instance.qwbjv = list.ToArray();
                        break;
                    }
                    case "SuggestionsResponse":
                        suggestionsParser = xzgyh.oxssk("SuggestionsResponse");
                        instance.vsltn = suggestionsParser.weocm(r.ReadSubtree());
                        fwmup(r, "SuggestionsResponse");
                        break;
                }
            }
            if (yqwke) {
                yvdwq(r);
            }
        } while (mnarx(r));
    }
}
