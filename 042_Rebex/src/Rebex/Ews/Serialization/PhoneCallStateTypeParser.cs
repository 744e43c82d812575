/*
 * Maps eight call state names, "Idle" through "Forwarding", to the PhoneCallStateType members of
 * the same name. Each case returns at once, so case order does not matter. Text that equals none
 * of them, including null and the empty string, throws InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class PhoneCallStateTypeParser
    {
        public static PhoneCallStateType Parse(string p0) { switch (p0) { case "Idle": return PhoneCallStateType.Idle; case "Connecting": return PhoneCallStateType.Connecting; case "Alerted": return PhoneCallStateType.Alerted; case "Connected": return PhoneCallStateType.Connected; case "Disconnected": return PhoneCallStateType.Disconnected; case "Incoming": return PhoneCallStateType.Incoming; case "Transferring": return PhoneCallStateType.Transferring; case "Forwarding": return PhoneCallStateType.Forwarding; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'PhoneCallStateType\'.", p0)); }
    }
}
