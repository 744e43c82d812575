/*
 * Maps free/busy view types to six XML names, from "None" through "DetailedMerged"; Write obtains
 * the name from ToText and writes it, and the two share the same range check.
 */
using System;
using System.Xml;

using Rebex.Net;

namespace sfpmj {
	/// <summary class='internal'>
	/// Converts free/busy view types to their XML text form.
	/// </summary>
	internal class FreeBusyViewTypeConverter {
        /// <exclude />
        public static void Write(XmlWriter writer, qtqoa value) {
            writer.WriteValue(ToText(value));
        }

        /// <exclude />
        public static string ToText(qtqoa value) {
            // Merged variants are separate members, e.g. ugwpj yields "FreeBusyMerged" while kfweu
            // yields "FreeBusy".
            switch (value) {
                case qtqoa.fsdhd: return "None";
                case qtqoa.wnykz: return "MergedOnly";
                case qtqoa.kfweu: return "FreeBusy";
                case qtqoa.ugwpj: return "FreeBusyMerged";
                case qtqoa.qcawf: return "Detailed";
                case qtqoa.bqpjg: return "DetailedMerged";
                default:
                    throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] { value }));
            }
        }
    }
}
