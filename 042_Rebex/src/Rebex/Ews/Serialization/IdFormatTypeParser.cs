/*
 * Maps six ID format names, from "EwsLegacyId" to "OwaId", to the IdFormatType members of the same
 * name. Spelling and casing must match exactly, otherwise InvalidOperationException is thrown.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class IdFormatTypeParser
    {
        public static IdFormatType Parse(string p0) { switch (p0) { case "EwsLegacyId": return IdFormatType.EwsLegacyId; case "EwsId": return IdFormatType.EwsId; case "EntryId": return IdFormatType.EntryId; case "HexEntryId": return IdFormatType.HexEntryId; case "StoreId": return IdFormatType.StoreId; case "OwaId": return IdFormatType.OwaId; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'IdFormatType\'.", p0)); }
    }
}
