// Written from its callers (ExtensionInfo, NewKeysExtension, KeyExchangeInitExtension): a transport message of
// the server's SSH session (a KEA packet), whose body WriteCore writes through an SshPayload over the packet writer.
using System.Collections.Generic;
using System.Text;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Servers
{
    /// <summary>
    /// Message numbers of the transport messages (SSH_MSG_EXT_INFO, SSH_MSG_KEXINIT, SSH_MSG_NEWKEYS).
    /// </summary>
    internal enum TransportExtensionPackage
    {
        ExtensionInfo = 7,
        KeyExchangeInit = 20,
        NewKeys = 21,
    }

    internal abstract class SessionExtension : KEA
    {
        protected SessionExtension(TransportExtensionPackage package)
            : base((YDM)package)
        {
        }

        protected override void DA(PX writer)
        {
            WriteCore(new SshPayload(writer));
        }

        protected abstract void WriteCore(SshPayload payload);
    }

    /// <summary>
    /// Reads and writes SSH data types on a packet buffer.
    /// </summary>
    internal class SshPayload
    {
        private readonly PX buffer;

        public SshPayload(PX buffer)
        {
            this.buffer = buffer;
        }

        public void Write(int value) { buffer.UD(value); }

        public void WriteString(string value) { buffer.UD(value); }

        public void WriteByteString(byte[] value) { buffer.GD(value); }

        public int ReadInt32() { return buffer.CD(); }

        public string ReadString() { return buffer.ZD(); }

        public byte[] ReadByteString() { return buffer.AD(buffer.CD()); }
    }

    /// <summary>
    /// A map that enumerates its entries in the order they were added (nothing is removed from it).
    /// </summary>
    internal class OrderedMap<TKey, TValue> : Dictionary<TKey, TValue>
    {
    }

    internal static class TextEncodings
    {
        public static readonly Encoding Default = Encoding.ASCII;
    }

    internal static class SshExceptionCode
    {
        public const Rebex.Net.Internal.SshDisconnectReason InvalidData = Rebex.Net.Internal.SshDisconnectReason.ProtocolError;
    }
}
