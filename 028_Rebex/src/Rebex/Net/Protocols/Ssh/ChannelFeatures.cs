/*
 * Channel capability flags; FileTransfer contains the Sftp bit, and Tunneling contains the
 * PortForwarding bit.
 */
using System;

namespace Rebex.Net.Protocols.Ssh
{
    [Flags]
    internal enum ChannelFeatures
    {
        Shell = 1,
        Command = 2,
        Sftp = 16,
        FileTransfer = 16 + 32,
        PortForwarding = 256,
        Tunneling = 256 + 512
    }
}
