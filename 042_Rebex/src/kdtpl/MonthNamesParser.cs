/*
 * Turns a full English month name from XML into a member of the byuum enumeration through one
 * static Parse method with no stored state. The twelve names are compared with string ==, which is
 * ordinal and case-sensitive, so "january", "Jan" or "1" fall through to the exception, as do null
 * and the empty string.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
    /// <summary xml:lang="en">
    /// Parses the XML value of type "MonthNamesType":
    /// a month, from January to December.
    /// </summary>
    internal class MonthNamesParser {
        /// <exclude/>
        public static byuum Parse(string value) {
            // The names are checked in calendar order, so "May" returns after four failed
            // comparisons and "December" after eleven.
            if (value == "January")
            {
                return byuum.mfepz;
            }
            else if (value == "February")
            {
                return byuum.vhcjk;
            }
            else if (value == "March")
            {
                return byuum.rhamk;
            }
            else if (value == "April")
            {
                return byuum.kekgs;
            }
            else if (value == "May")
            {
                return byuum.mddlo;
            }
            else if (value == "June")
            {
                return byuum.kfdyg;
            }
            else if (value == "July")
            {
                return byuum.drjsa;
            }
            else if (value == "August")
            {
                return byuum.uzpnj;
            }
            else if (value == "September")
            {
                return byuum.sgqdc;
            }
            else if (value == "October")
            {
                return byuum.dqzyp;
            }
            else if (value == "November")
            {
                return byuum.erzrl;
            }
            else if (value == "December")
            {
                return byuum.vlynn;
            }
            else
            {
                // The message template and the rejected value are passed to qualo.jdzth to build
                // the exception text.
                throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'MonthNamesType'.", (object)value));
            }
        }
    }
}
