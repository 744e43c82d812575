/*
 * Declares shared internal types: a three-valued setting, a byte channel connected to an SSH
 * authentication agent, TLS signature scheme codes and a 64-bit identity contract.
 */
using System;

using Rebex.Net;

#pragma warning disable
namespace kpnfc
{
    /// <summary>
    /// Unset is zero, so a default-initialized value reads as Unset rather than Off.
    /// </summary>
    internal enum TriState : byte
    {
        Unset = 0,
        Off = 1,
        On = 2,
    }
    
    internal interface IAgentChannel : IDisposable
    {
        void Connect(SshAuthenticationAgentType agentType, int timeout);
        void Close();
        int Read(dgvqd<byte> buffer);
        int Write(dgvqd<byte> buffer);
    }
    
    internal enum TlsSignatureScheme : ushort
    {
        None = 0x0000,
        /// <summary>
        /// Except for the Ed codes, the high byte names the hash and the low byte the signature
        /// algorithm: 0x04 with 0x01 gives 0x0401.
        /// </summary>
        RsaPkcs1Sha256 = 0x0401, // 1025
        RsaPkcs1Sha384 = 0x0501, // 1281
        RsaPkcs1Sha512 = 0x0601, // 1537
        EcdsaSecp256r1Sha256 = 0x0403, // 1027
        EcdsaSecp384r1Sha384 = 0x0503, // 1283
        EcdsaSecp521r1Sha512 = 0x0603, // 1539
        Ed25519 = 0x0807, // 2055
        Ed448 = 0x0808, // 2056
        RsaPkcs1Sha1 = 0x0201, //  513
        EcdsaSha1 = 0x0203, //  515
        DsaSha1 = 0x0202, //  514
    }
    internal interface IIdentifiable
    {
        ulong Id { get; }
    }
}
