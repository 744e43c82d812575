/*
 * Fills a kfpea from an XML element by mapping ten known child names, from Title to YomiLastName,
 * onto its string fields. nofue hands out one shared instance per element name through kyvmi.
 * acrsd walks the nodes with the base class's helpers and copies each matched child's text through
 * TryReadValue. Names it does not match are passed over without any effect on the target.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
namespace kdbmv {
    internal class nzfre : wmkpm<kfpea> {
        /// <summary>
        /// Asks kyvmi.pzgoh for a reader registered under elementName. Only when that returns null
        /// is a new one built and handed to kyvmi.dzxae, so later calls with the same name can get
        /// the stored instance back.
        /// </summary>
        public static nzfre nofue(string elementName) {
            nzfre cached = kyvmi.pzgoh<nzfre>(elementName);
            if (cached == default(nzfre)) {
                cached = new nzfre(elementName);
                kyvmi.dzxae(cached);
            }
            return cached;
        }

        public nzfre(string elementName) : base(elementName) { }

        /// <summary>
        /// Returns false with a null value only for a self-closing element such as &lt;Title/&gt;,
        /// which leaves the caller's field as it was. Otherwise it steps one node forward and takes
        /// that node's Value: &lt;Title&gt;Dr&lt;/Title&gt; gives "Dr", while
        /// &lt;Title&gt;&lt;/Title&gt; lands on the end tag and gives an empty string.
        /// </summary>
        private static bool TryReadValue(XmlReader reader, out string value) {
            if (reader.IsEmptyElement) {
                value = null;
                return false;
            }
            reader.Read();
            value = reader.Value;
            return true;
        }

        public override void acrsd(XmlReader reader, kfpea target) {
            // jxunj decides whether yvdwq runs once before the loop, so the first pass starts on
            // whatever node the reader is at after that call.
            if (jxunj(reader)) {
                yvdwq(reader);
            }

            string text;
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Title":
                            if (TryReadValue(reader, out text)) {
                                target.dtgef = text;
                            }
                            break;
                        case "FirstName":
                            if (TryReadValue(reader, out text)) {
                                target.sibjz = text;
                            }
                            break;
                        case "MiddleName":
                            if (TryReadValue(reader, out text)) {
                                target.begpv = text;
                            }
                            break;
                        case "LastName":
                            if (TryReadValue(reader, out text)) {
                                target.eoobr = text;
                            }
                            break;
                        case "Suffix":
                            if (TryReadValue(reader, out text)) {
                                target.anbyx = text;
                            }
                            break;
                        case "Initials":
                            if (TryReadValue(reader, out text)) {
                                target.nmjii = text;
                            }
                            break;
                        case "FullName":
                            if (TryReadValue(reader, out text)) {
                                target.acpop = text;
                            }
                            break;
                        case "Nickname":
                            if (TryReadValue(reader, out text)) {
                                target.cwamj = text;
                            }
                            break;
                        case "YomiFirstName":
                            if (TryReadValue(reader, out text)) {
                                target.gxlbh = text;
                            }
                            break;
                        case "YomiLastName":
                            if (TryReadValue(reader, out text)) {
                                target.ojlxa = text;
                            }
                            break;
                    }
                }

                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
}
