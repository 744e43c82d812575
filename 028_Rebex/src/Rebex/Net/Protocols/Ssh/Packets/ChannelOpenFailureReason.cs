/*
 * Reason codes sent when a channel open request is refused.
 */
namespace Rebex.Net.Protocols.Ssh.Packets
{
    internal enum ChannelOpenFailureReason
    {
        AdministrativelyProhibited = 1,
        ConnectFailed = 2,
        UnknownChannelType = 3,
        ResourceShortage = 4,
    }
}
