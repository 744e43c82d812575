/*
 * Combinable protection levels, where None is zero and means no bit is set.
 */
using System;

namespace MailSecurity
{
    [Flags]
    internal enum ProtectionLevel
    {
        None = 0,
        Integrity = 1,
        Confidentiality = 2,
        Delegation = 4
    }
}
