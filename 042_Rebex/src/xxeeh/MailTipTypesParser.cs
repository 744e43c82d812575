/*
 * Maps one of eleven exact text values to a single hoepf member through a string switch. Each call
 * yields one member, and any unlisted text raises an InvalidOperationException.
 */
using System;

namespace xxeeh
{
    internal class MailTipTypesParser
    {
        // Methods

        public static hoepf Parse(string value)
        {
            // A null value matches no case label, so it skips the switch and reaches the throw
            // below instead of failing inside it.
            switch (value)
            {
                // "All" is its own case returning hoepf.hskdi. Nothing here combines the other
                // members into that result.
                case "All":
                    return hoepf.hskdi;
                case "DeliveryRestriction":
                    return hoepf.fpdlb;
                case "OutOfOfficeMessage":
                    return hoepf.mfvqr;
                case "ExternalMemberCount":
                    return hoepf.wjlrc;
                case "CustomMailTip":
                    return hoepf.mrgbq;
                case "TotalMemberCount":
                    return hoepf.bioze;
                case "ModerationStatus":
                    return hoepf.mubay;
                case "MaxMessageSize":
                    return hoepf.mxcka;
                case "InvalidRecipient":
                    return hoepf.vcygw;
                case "MailboxFullStatus":
                    return hoepf.bvrtl;
                case "Scope":
                    return hoepf.tyaaf;
            }
            // Whole-string matching means a list such as "Scope,All", or a value with other
            // casing, is rejected here rather than split or normalised.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'MailTipTypes'.", (object)value));
        }
    }
}
