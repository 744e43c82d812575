/*
 * Maps the five strings None, UserBusy, NoAnswer, Unavailable and Other to the
 * ConnectionFailureCauseType members of the same name. Comparison is case-sensitive with no
 * trimming, so "userbusy" or null throws InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class ConnectionFailureCauseTypeParser
    {
        public static ConnectionFailureCauseType Parse(string p0) { switch (p0) { case "None": return ConnectionFailureCauseType.None; case "UserBusy": return ConnectionFailureCauseType.UserBusy; case "NoAnswer": return ConnectionFailureCauseType.NoAnswer; case "Unavailable": return ConnectionFailureCauseType.Unavailable; case "Other": return ConnectionFailureCauseType.Other; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'ConnectionFailureCauseType\'.", p0)); }
    }
}
