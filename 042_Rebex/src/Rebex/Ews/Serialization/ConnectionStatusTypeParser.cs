/*
 * Accepts only "OK", in upper case, and "Closed", returning the matching ConnectionStatusType.
 * "Ok", null or anything else throws InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class ConnectionStatusTypeParser
    {
        public static ConnectionStatusType Parse(string p0) { switch (p0) { case "OK": return ConnectionStatusType.OK; case "Closed": return ConnectionStatusType.Closed; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'ConnectionStatusType\'.", p0)); }
    }
}
