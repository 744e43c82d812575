/*
 * Declares constant tables and contracts for the networking layer: TLS curve identifiers, SSH
 * algorithm name strings, a bit-flag option set, and interfaces for connection settings, socket
 * callbacks, value matching, async channel opening and session context. None of these types holds
 * logic or shared state; each is only a set of values or a member contract.
 */
namespace Rebex.Net {
    /// <summary>
    /// Each value is the numeric named-group identifier that TLS sends on the wire, so the numbers
    /// must not be changed; casting an unlisted int to this enum still succeeds, so a switch over
    /// it needs a default branch.
    /// </summary>
    internal enum TlsNamedCurve: int {
        Secp256r1 = 23,
        Secp384r1 = 24,
        Secp521r1 = 25,
        BrainpoolP256r1 = 26,
        BrainpoolP384r1 = 27,
        BrainpoolP512r1 = 28,
        X25519 = 29
    }
    internal interface IUInt64Value {
        ulong Value { get; }
    }
    /// <summary>
    /// Backed by long so values combine with bitwise OR; Option0 through Option15 together equal
    /// 65535, while All also sets higher bits, so (x &amp; All) == All is false for any mix of only
    /// the named options.
    /// </summary>
    [System.Flags]
    internal enum OptionFlags: long {
        None = 0, Option0 = 1L, Option1 = 2L, Option2 = 4L, Option3 = 8L, Option4 = 16L, Option5 = 32L, Option6 = 64L, Option7 = 128L, Option8 = 256L, Option9 = 512L, Option10 = 1024L, Option11 = 2048L, Option12 = 4096L, Option13 = 8192L, Option14 = 16384L, Option15 = 32768L, All = 4503599627370495L
    }
    internal static class SshAlgorithmNames {
        public const string DiffieHellmanGroup1Sha1 = "diffie-hellman-group1-sha1";
        public const string DiffieHellmanGroup14Sha1 = "diffie-hellman-group14-sha1";
        public const string DiffieHellmanGroupExchangeSha1 = "diffie-hellman-group-exchange-sha1";
        public const string DiffieHellmanGroupExchangeSha256 = "diffie-hellman-group-exchange-sha256";
        public const string EcdhSha2Nistp256 = "ecdh-sha2-nistp256";
        public const string EcdhSha2Nistp384 = "ecdh-sha2-nistp384";
        public const string EcdhSha2Nistp521 = "ecdh-sha2-nistp521";
        public const string Curve25519Sha256LibSsh = "curve25519-sha256@libssh.org";
        public const string Curve25519Sha256 = "curve25519-sha256";
        public const string X509V3EcdsaSha2Nistp256 = "x509v3-ecdsa-sha2-nistp256";
        public const string X509V3EcdsaSha2Nistp384 = "x509v3-ecdsa-sha2-nistp384";
        public const string X509V3EcdsaSha2Nistp521 = "x509v3-ecdsa-sha2-nistp521";
        public const string X509V3Rsa2048Sha256 = "x509v3-rsa2048-sha256";
        public const string X509V3SignRsaSha256SshCom = "x509v3-sign-rsa-sha256@ssh.com";
        public const string X509V3SignRsa = "x509v3-sign-rsa";
        public const string Aes256GcmOpenSsh = "aes256-gcm@openssh.com";
        public const string Aes128GcmOpenSsh = "aes128-gcm@openssh.com";
        public const string ChaCha20Poly1305OpenSsh = "chacha20-poly1305@openssh.com";
        public const string None = "none";
    }
    /// <summary>
    /// Inherits ICloneable, whose Clone returns object, so callers must cast the result back; how
    /// deep the copy goes depends on the implementation.
    /// </summary>
    public interface IConnectionSettings: System.ICloneable {
        bool Enabled { get; set; }
        cvgmz Mode { get; set; }
        drhne Suite { get; set; }
        pqmca Version { get; set; }
        zhkzp Verifier { get; set; }
        bool OptionA { get; set; }
        bool OptionB { get; set; }
        bool OptionC { get; set; }
        bool OptionD { get; set; }
    }
    /// <summary>
    /// None is zero and is therefore the value of any uninitialized field of this type.
    /// </summary>
    internal enum ConnectionStage: int {
        None = 0, Stage1 = 1, Stage2 = 2, Stage3 = 3
    }
    internal interface ISocketObserver {
        void OnSocket(System.Net.Sockets.Socket socket);
        void OnError(zkbne source, string message, System.Exception error);
    }
    internal interface IValueMatcher {
        bool Matches(kplts first, kplts second, mmjmp context);
        bool MatchesWith(bhlvm first, bhlvm second, mmjmp context);
        bool MatchesUnder(bhlvm first, bhlvm second, mbfre context);
    }
    /// <summary>
    /// Extends IAsyncDisposable, so the owner of an instance needs to await DisposeAsync when
    /// finished with it.
    /// </summary>
    internal interface IAsyncChannelFactory: System.IAsyncDisposable {
        eurac Open(qhtub target, int port, dvcly options, wucsn state);
    }
    internal interface ISessionContext: nvyvv {
        qxnkb Session { get; }
        dplvg Transport { get; }
        zuncb Parameters { get; }
        bool IsActive { get; }
        yzzva<byte> Buffer { get; }
    }
}
