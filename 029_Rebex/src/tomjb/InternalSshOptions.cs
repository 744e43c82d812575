/*
 * SshOptions values 2097152 (2^21) and 4194304 (2^22), single bits defined outside the enum's own
 * members.
 */
using Rebex.Net;

namespace tomjb;

internal static class InternalSshOptions
{
    public const SshOptions Option21 = (SshOptions)2097152;
    public const SshOptions Option22 = (SshOptions)4194304;
}
