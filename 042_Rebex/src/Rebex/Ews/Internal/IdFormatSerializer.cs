/*
 * Maps the six IdFormat members to their XML text, writing it into an XmlWriter or returning it as
 * a string. Each literal equals the member name. Both switches must cover the same members,
 * because either one throws ArgumentOutOfRangeException for a value it does not list.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class IdFormatSerializer
	{
        /// <summary>
        /// Only the literal text is written, so an element or attribute must already be open on the
        /// writer.
        /// </summary>
        public static void Write(XmlWriter writer, IdFormat value)
        {
            switch (value) {
            case IdFormat.EwsLegacyId:
                writer.WriteValue("EwsLegacyId");
                return;
            case IdFormat.EwsId:
                writer.WriteValue("EwsId");
                return;
            case IdFormat.EntryId:
                writer.WriteValue("EntryId");
                return;
            case IdFormat.HexEntryId:
                writer.WriteValue("HexEntryId");
                return;
            case IdFormat.StoreId:
                writer.WriteValue("StoreId");
                return;
            case IdFormat.OwaId:
                writer.WriteValue("OwaId");
                return;
            default:
                // Any value not among the six cases, such as an integer cast to IdFormat, throws
                // here with nothing written.
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same literal Write would emit for the value, under the same out-of-range
        /// rule.
        /// </summary>
        public static string ToXmlString(IdFormat value)
        {
            switch (value) {
            case IdFormat.EwsLegacyId:
                return "EwsLegacyId";
            case IdFormat.EwsId:
                return "EwsId";
            case IdFormat.EntryId:
                return "EntryId";
            case IdFormat.HexEntryId:
                return "HexEntryId";
            case IdFormat.StoreId:
                return "StoreId";
            case IdFormat.OwaId:
                return "OwaId";
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
