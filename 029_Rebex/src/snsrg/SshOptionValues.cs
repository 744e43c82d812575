/*
 * SshOptions constants built from the raw high bits 0x200000 and 0x400000.
 */
namespace snsrg
{
using Rebex.Net;

internal static class SshOptionValues
{
public const SshOptions InternalOptionA = (SshOptions)0x200000;
public const SshOptions InternalOptionB = (SshOptions)0x400000;
}
}
