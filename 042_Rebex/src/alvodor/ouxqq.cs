/*
 * Fills a cxoox object from XML. The Groups element is read through a subtree reader, each Group
 * child is turned into a utfem by the bnbfy group parser, and the results end up as an array in
 * caetm. PhotoUrl text goes to rqkao. Everything else is forwarded to an edwcc parser built once
 * in the constructor.
 */
namespace alvodor {
    using System.Xml;
    using System.Collections.Generic;
    using System;

    internal class ouxqq : loqhh<cxoox> {
        private edwcc baseParser;
        private bnbfy groupParser;

        public static ouxqq ajjmp(string p0) {
            ouxqq @as = nddso.peips<ouxqq>(p0);
            if (@as == null) {
                @as = new ouxqq(p0);
                nddso.qovip(@as);
            }

            return @as;
        }

        public ouxqq(string p0) : base(p0) {
            baseParser = edwcc.xcolc(null);
        }

        public override void uyzam(XmlReader p0, cxoox p1) {
            if (qqgqu(p0)) {
                uzcoh(p0);
            }

            do {
                if (p0.NodeType == XmlNodeType.Element
                    || p0.NodeType == XmlNodeType.Attribute) {
                    switch (p0.LocalName) {
                        case "Groups": {
                                var groupsReader = p0.ReadSubtree();
                                var groups = new List<utfem>();
                                // stmtu is called on groupsReader before each pass and uzcoh after
                                // it, so this inner loop stays within the Groups element. Only
                                // children named Group are collected, in document order.
                                while (stmtu(groupsReader)) {
                                    if (p0.NodeType == XmlNodeType.Element) {
                                        switch (groupsReader.LocalName) {
                                            case "Group": {
                                                    groupParser = bnbfy.rally("Group");
                                                    groups.Add(groupParser.vccpr(groupsReader.ReadSubtree()));
                                                    uugem(p0, "Group");
                                                    break;
                                                }
                                        }
                                    }

                                    uzcoh(groupsReader);
                                }

                                // A Groups element with no Group children yields an empty array
                                // rather than null.
                                p1.caetm = groups.ToArray();

                                break;
                            }

                        case "PhotoUrl": {
                                // <PhotoUrl/> leaves rqkao untouched; otherwise the next node's
                                // Value is stored as it is.
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var photoUrl = p0.Value;
                                p1.rqkao = photoUrl;
                                break;
                            }

                        default: {
                                baseParser.uyzam(p0, p1);
                                break;
                            }
                    }
                }

                if (ibdvv) {
                    uzcoh(p0);
                }
            }
            while (ovvrv(p0));
        }
    }

}
