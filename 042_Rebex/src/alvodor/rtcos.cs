/*
 * Fills a wrhrj object from XML describing a set of people. Each Persona inside People is parsed
 * by a cdadl parser and gathered into the hiwxv array. Three integer values are stored with
 * matching presence flags, and all other elements go to an edwcc parser created once in the
 * constructor. The outer loop follows the same qqgqu, uzcoh, ibdvv and ovvrv sequence as the other
 * parsers here.
 */
namespace alvodor {
    using System.Xml;
    using System.Collections.Generic;
    using System;

    internal class rtcos : loqhh<wrhrj> {
        private edwcc baseParser;
        /// <summary>
        /// Overwritten with the result of cdadl.askha on each Persona element.
        /// </summary>
        private cdadl personaParser;

        public static rtcos douqx(string p0) {
            rtcos @as = nddso.peips<rtcos>(p0);
            if (@as == null) {
                @as = new rtcos(p0);
                nddso.qovip(@as);
            }

            return @as;
        }

        public rtcos(string p0) : base(p0) {
            baseParser = edwcc.xcolc(null);
        }

        public override void uyzam(XmlReader p0, wrhrj p1) {
            if (qqgqu(p0)) {
                uzcoh(p0);
            }

            do {
                if (p0.NodeType == XmlNodeType.Element
                    || p0.NodeType == XmlNodeType.Attribute) {
                    switch (p0.LocalName) {
                        case "People": {
                                var peopleReader = p0.ReadSubtree();
                                var people = new List<tzolh>();
                                // The inner loop reads peopleReader, which is limited to the
                                // People element, and collects Persona children in document order.
                                // Other child names are skipped.
                                while (stmtu(peopleReader)) {
                                    if (p0.NodeType == XmlNodeType.Element) {
                                        switch (peopleReader.LocalName) {
                                            case "Persona": {
                                                    personaParser = cdadl.askha("Persona");
                                                    people.Add(personaParser.vccpr(peopleReader.ReadSubtree()));
                                                    uugem(p0, "Persona");
                                                    break;
                                                }
                                        }
                                    }

                                    uzcoh(peopleReader);
                                }

                                p1.hiwxv = people.ToArray();

                                break;
                            }

                        case "TotalNumberOfPeopleInView": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var totalCount = p0.Value;
                                // For <TotalNumberOfPeopleInView>40</TotalNumberOfPeopleInView>,
                                // chmuf becomes 40 and qvemw becomes true. Text that is not a
                                // valid Int32 throws before the flag is set, so the flag is true
                                // only when the number was stored.
                                p1.chmuf = Convert.ToInt32(totalCount);
                                p1.qvemw = true;
                                break;
                            }

                        case "FirstMatchingRowIndex": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var firstMatchingIndex = p0.Value;
                                // Uses the same conversion as above. Each index has its own flag,
                                // so ojnzd and fwpgn record independently which indexes were
                                // present.
                                p1.ihasa = Convert.ToInt32(firstMatchingIndex);
                                p1.ojnzd = true;
                                break;
                            }

                        case "FirstLoadedRowIndex": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var firstLoadedIndex = p0.Value;
                                p1.oeidf = Convert.ToInt32(firstLoadedIndex);
                                p1.fwpgn = true;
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
