/*
 * Converts phone number key text into an alvodor.jdltd member with one static switch; unmatched
 * text, null included, raises InvalidOperationException.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps a phone number slot to alvodor.jdltd. There are nineteen names, compared exactly.
    /// </summary>
    internal class PhoneNumberKeyTypeParser
    {

        public static alvodor.jdltd Parse(string value)
        {
            switch (value)
            {
                case "AssistantPhone":
                    return alvodor.jdltd.nihjs;
                case "BusinessFax":
                    return alvodor.jdltd.abvjj;
                case "BusinessPhone":
                    return alvodor.jdltd.pbypd;
                // The "2" suffix marks a second slot with its own member. Only the Business and
                // Home phones have one, so "MobilePhone2" throws.
                case "BusinessPhone2":
                    return alvodor.jdltd.vltmz;
                case "Callback":
                    return alvodor.jdltd.ycgpj;
                case "CarPhone":
                    return alvodor.jdltd.ncgbl;
                case "CompanyMainPhone":
                    return alvodor.jdltd.kumkb;
                case "HomeFax":
                    return alvodor.jdltd.sunbz;
                case "HomePhone":
                    return alvodor.jdltd.xderg;
                case "HomePhone2":
                    return alvodor.jdltd.borui;
                // "Isdn" capitalises only its first letter, so "ISDN" does not match.
                case "Isdn":
                    return alvodor.jdltd.gghns;
                case "MobilePhone":
                    return alvodor.jdltd.jbwov;
                case "OtherFax":
                    return alvodor.jdltd.rcvqc;
                // "OtherTelephone" spells the word out, unlike the other "Phone" names, so
                // "OtherPhone" fails.
                case "OtherTelephone":
                    return alvodor.jdltd.yxesm;
                case "Pager":
                    return alvodor.jdltd.kmbdp;
                case "PrimaryPhone":
                    return alvodor.jdltd.qcssx;
                case "RadioPhone":
                    return alvodor.jdltd.izjzt;
                case "Telex":
                    return alvodor.jdltd.xgrvk;
                // "TtyTddPhone" must use this exact mixed case.
                case "TtyTddPhone":
                    return alvodor.jdltd.lxnhy;
                default:
                    // Null, empty and case variants land here too.
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'PhoneNumberKeyType'.", value));
            }
        }
    }
}
