/*
 * Converts file-as mapping text into an alvodor.pawwp member with one static switch. No trimming
 * or case folding happens, so the text must equal a case label character for character. On any
 * mismatch, null included, it throws an InvalidOperationException whose message bhyyi.koaov builds
 * from a template and the unmatched text.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps a contact file-as format to alvodor.pawwp. There are eighteen names, compared exactly.
    /// </summary>
    internal class FileAsMappingTypeParser
    {

        public static alvodor.pawwp Parse(string value)
        {
            switch (value)
            {
                // "None" and "Empty" (further down) are separate names with separate members, and
                // neither stands in for unmatched input.
                case "None":
                    return alvodor.pawwp.ntpnc;
                // Similar names differ only in separators and order, such as "LastCommaFirst",
                // "LastSpaceFirst" and "LastFirst". Each maps to its own member, and a near miss
                // is not corrected to the closest name.
                case "LastCommaFirst":
                    return alvodor.pawwp.aisfw;
                case "FirstSpaceLast":
                    return alvodor.pawwp.wyxqm;
                case "Company":
                    return alvodor.pawwp.eynzp;
                case "LastCommaFirstCompany":
                    return alvodor.pawwp.fsqaq;
                case "CompanyLastFirst":
                    return alvodor.pawwp.styja;
                case "LastFirst":
                    return alvodor.pawwp.chgqf;
                case "LastFirstCompany":
                    return alvodor.pawwp.iswvc;
                case "CompanyLastCommaFirst":
                    return alvodor.pawwp.gbdjw;
                case "LastFirstSuffix":
                    return alvodor.pawwp.rrkvf;
                case "LastSpaceFirstCompany":
                    return alvodor.pawwp.uhmdy;
                case "CompanyLastSpaceFirst":
                    return alvodor.pawwp.tfbip;
                case "LastSpaceFirst":
                    return alvodor.pawwp.tetlt;
                case "DisplayName":
                    return alvodor.pawwp.lnntn;
                case "FirstName":
                    return alvodor.pawwp.ncudf;
                case "LastFirstMiddleSuffix":
                    return alvodor.pawwp.ztkuk;
                case "LastName":
                    return alvodor.pawwp.wcqvu;
                case "Empty":
                    return alvodor.pawwp.nrhod;
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'FileAsMappingType'.", value));
            }
        }
    }
}
