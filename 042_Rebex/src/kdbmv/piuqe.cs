/*
 * Fills an lvejs from XML. Bias becomes an int, DayOrder and Month become shorts, and Time,
 * DayOfWeek and Year stay as raw text. Nothing here checks ranges, so any value that converts is
 * stored unchanged.
 */
using System;
using System.Xml;

namespace kdbmv;
internal class piuqe : wmkpm<lvejs> {
    /// <summary>
    /// Returns kyvmi.pzgoh's result for the name. On null it returns a new piuqe after handing it
    /// to kyvmi.dzxae.
    /// </summary>
    public static piuqe aikmy(string elementName) {
        piuqe ret = kyvmi.pzgoh<piuqe>(elementName);
        if (ret == null) {
            ret = new piuqe(elementName);
            kyvmi.dzxae(ret);
        }
        return ret;
    }
    public piuqe(string elementName) : base(elementName) {
    }
    public override void acrsd(XmlReader r, lvejs instance) {
        if (jxunj(r)) {
            yvdwq(r);
        }
        do {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute) {
                switch (r.LocalName) {
                    case "Bias":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            // Convert.ToInt32 turns "-60" into -60. It throws FormatException on
                            // text such as "1.5" and OverflowException on values beyond the int
                            // range.
                            instance.catew = Convert.ToInt32(value);
                        }
                        break;
                    case "Time":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            // The time text is kept unparsed, so its format is whatever the XML
                            // carries.
                            instance.dkile = value;
                        }
                        break;
                    case "DayOrder":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            // Convert.ToInt16 limits DayOrder and Month to -32768 through 32767. A
                            // value such as "40000" throws OverflowException rather than wrapping.
                            instance.cqxvj = Convert.ToInt16(value);
                        }
                        break;
                    case "Month":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.gvedv = Convert.ToInt16(value);
                        }
                        break;
                    case "DayOfWeek":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.rsxco = value;
                        }
                        break;
                    case "Year":
                        if (!r.IsEmptyElement) {
                            r.Read();
                            string value = r.Value;
                            instance.qxvrn = value;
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
