/*
 * Maps one of eight exact text values to a yuuzj member with a string switch. Unmatched input,
 * null included, raises an InvalidOperationException.
 */
using System;

namespace xxeeh
{
    internal class PhoneCallStateTypeParser
    {
        // Methods

        public static yuuzj Parse(string value)
        {
            // Case labels are exact, case-sensitive literals and their order is irrelevant. A null
            // value matches none of them and falls through to the throw.
            switch (value)
            {
                case "Connecting":
                    return yuuzj.vtdff;
                case "Forwarding":
                    return yuuzj.cqlet;
                case "Idle":
                    return yuuzj.xxxqd;
                case "Alerted":
                    return yuuzj.utpko;
                // "Connected" and "Disconnected" are separate labels. A whole-string match is
                // needed, so neither value can be taken for the other.
                case "Connected":
                    return yuuzj.feigv;
                case "Disconnected":
                    return yuuzj.musqr;
                case "Incoming":
                    return yuuzj.srmxg;
                case "Transferring":
                    return yuuzj.xheie;
            }
            // Reached for unknown text, such as "Ringing", with that text echoed into the message.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'PhoneCallStateType'.", (object)value));
        }
    }
}
