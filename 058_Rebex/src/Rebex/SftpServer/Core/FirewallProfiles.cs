/*
 * Flag set of firewall profiles with one bit per profile, so values combine: None is zero, and
 * Domain | Public is 5.
 */
using System;

namespace Rebex.SftpServer.Core;

[Flags]
public enum FirewallProfiles
{
    None = 0,
    Domain = 1,
    Private = 2,
    Public = 4,
}
