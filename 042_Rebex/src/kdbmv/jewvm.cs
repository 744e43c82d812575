/*
 * Copies the children of a CalendarEventDetails element into a kjoeh. ID, Subject and Location are
 * stored as read, and five flags are parsed with Convert.ToBoolean. Known local names are matched
 * inside the do/while loop driven by mnarx, and any other name falls through the switch with
 * nothing set.
 */
using System;
using System.Xml;

namespace kdbmv;
internal class jewvm : wmkpm<kjoeh> {
    /// <summary>
    /// Follows the same lookup-then-create pattern as the other factories. kyvmi.pzgoh is asked
    /// first, and a new jewvm is built and given to kyvmi.dzxae only when it returns null.
    /// </summary>
    public static jewvm brpiq(string elementName) {
        jewvm ret = kyvmi.pzgoh<jewvm>(elementName);
        if (ret == null) {
            ret = new jewvm(elementName);
            kyvmi.dzxae(ret);
        }
        return ret;
    }
    public jewvm(string elementName) : base(elementName) {
    }
    public override void acrsd(XmlReader r, kjoeh instance) {
        if (jxunj(r)) {
            yvdwq(r);
        }
        do {
            // A node is considered when it is an element or an attribute, and both are matched on
            // LocalName alone, with no namespace check.
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute) {
                switch (r.LocalName) {
                    case "ID":
                        // For a non-empty element, Read moves to its first child, whose Value is
                        // stored. The text is kept exactly as is, with no trimming and no check
                        // for an empty string.
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.twtmp = value;
                        }
                        break;
                    case "Subject":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.wipwu = value;
                        }
                        break;
                    case "Location":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.qudpt = value;
                        }
                        break;
                    case "IsMeeting":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            // Convert.ToBoolean accepts "True" and "False" in any letter case,
                            // with surrounding whitespace, and throws FormatException on anything
                            // else. The XML Schema forms "1" and "0" therefore throw here.
                            instance.kqhop = Convert.ToBoolean(value);
                        }
                        break;
                    case "IsRecurring":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.aaapf = Convert.ToBoolean(value);
                        }
                        break;
                    case "IsException":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.pscry = Convert.ToBoolean(value);
                        }
                        break;
                    case "IsReminderSet":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.vkviy = Convert.ToBoolean(value);
                        }
                        break;
                    case "IsPrivate":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.hdfxu = Convert.ToBoolean(value);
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
