/*
 * Translates month name text into an alvodor.hkozk member through one static switch of twelve
 * cases, throwing InvalidOperationException for anything else.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps English month names to alvodor.hkozk. Only full names are accepted: "Jan" or "january"
    /// throw.
    /// </summary>
    internal class MonthNamesTypeParser
    {

        public static alvodor.hkozk Parse(string value)
        {
            switch (value)
            {
                // Each month has exactly one label, so numbers like "1" or "01" are not read as
                // January.
                case "January":
                    return alvodor.hkozk.ikmzb;
                case "February":
                    return alvodor.hkozk.cgevu;
                case "March":
                    return alvodor.hkozk.risyq;
                case "April":
                    return alvodor.hkozk.ielao;
                // "May" is the only three-letter text that matches, because the full name is
                // already that short.
                case "May":
                    return alvodor.hkozk.vanmp;
                case "June":
                    return alvodor.hkozk.qystv;
                case "July":
                    return alvodor.hkozk.xigdf;
                case "August":
                    return alvodor.hkozk.bcxbo;
                case "September":
                    return alvodor.hkozk.sgxhu;
                case "October":
                    return alvodor.hkozk.wogje;
                case "November":
                    return alvodor.hkozk.bqvpp;
                case "December":
                    return alvodor.hkozk.fvtqk;
                // Null and empty input also throw here.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'MonthNamesType'.", value));
            }
        }
    }
}
