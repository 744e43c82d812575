/*
 * Extra SshChannelExtendedDataMode values made by casting integers, declared const so they work as
 * switch case labels.
 */
using Rebex.Net;

namespace gnyis;

static class SshExtendedDataModes
{
    public const SshChannelExtendedDataMode Combined = (SshChannelExtendedDataMode)0x0002;
    public const SshChannelExtendedDataMode Reserved = (SshChannelExtendedDataMode)0x002A;
}
