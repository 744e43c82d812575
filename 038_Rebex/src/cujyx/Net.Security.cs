using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace cujyx
{
    /// <summary>
    /// Certificate node.
    /// </summary>
    internal interface ICertificateNode : global::System.Collections.Generic.IEnumerable<ICertificateNode>, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// The node is enumerable over ICertificateNode, so walking a node yields further nodes of
        /// the same tree.
        /// </summary>
        global::cujyx.atrvk Kind { get; }

        string Identifier { get; }

        string Subject { get; }

        string Issuer { get; }

        global::cujyx.uxpkj State { get; }

        global::cujyx.xqjwp Key { get; }

        /// <summary>
        /// Compare with IsRoot below; a tree walk that goes up through Parent needs a point at
        /// which to stop.
        /// </summary>
        ICertificateNode Parent { get; }

        bool IsRoot { get; }

        bool IsTrusted { get; }

        bool IsSelfSigned { get; }

        bool HasError { get; }

        /// <summary>
        /// Certificate length in bytes.
        /// </summary>
        long Length { get; }

        global::cujyx.spdti ValidFrom { get; }

        global::cujyx.zdtnx ValidTo { get; }

        bool IsValid { get; }

        /// <summary>
        /// Gets or sets application specific data.
        /// </summary>
        /// <value>Application specific data.</value>
        object Tag { get; set; }

        global::cujyx.etqta Path { get; }

        /// <summary>
        /// The Add and Remove methods below return an ICertificateNode, so callers can chain
        /// further calls on the result.
        /// </summary>
        global::System.Collections.Generic.IEnumerable<ICertificateNode> GetChildren();

        global::System.Collections.Generic.IEnumerable<ICertificateNode> FindAll(global::cujyx.xqjwp key);

        global::cujyx.irwyc Resolve(global::cujyx.jlvqg source);

        ICertificateNode GetIssuer();

        ICertificateNode GetSubject();

        ICertificateNode FindByName(string name);

        ICertificateNode AddChild(ICertificateNode child);

        ICertificateNode RemoveChild(ICertificateNode child);

        ICertificateNode FindByItem(global::cujyx.irwyc item);

        ICertificateNode FindByValidFrom(global::cujyx.spdti validFrom);

        ICertificateNode FindByValidTo(global::cujyx.zdtnx validTo);

        bool Validate();

        ICertificateNode Find(global::cujyx.ocqae criteria);

        bool Any(global::System.Func<ICertificateNode, bool> predicate);
    }

    /// <summary>
    /// Certificate chain engine.
    /// </summary>
    public enum CertificateChainEngine
    {
        /// <summary>
        /// These numeric values are part of the public contract; persisted or cross-assembly values
        /// depend on them, so append new engines rather than reorder.
        /// </summary>
        System = 0,
        Managed = 1,
        /// <summary>
        /// Kept only for compatibility: the attribute's false argument makes any use a compiler
        /// warning, not an error, so existing callers still build. Removing the member or
        /// renumbering it would break callers compiled against the value 2.
        /// </summary>
        [global::System.Obsolete("CertificateChainEngine.Native has been deprecated. Please use Rebex.Common.Native assembly instead.", false)]
        Native = 2,
        /// <summary>
        /// Default is -1 so it stays outside the 0..2 range of real engines; code receiving it has
        /// to map it to one of them before building a chain.
        /// </summary>
        Default = -1,
    }

    /// <summary>
    /// Supported ECC curve names.
    /// </summary>
    internal static class EllipticCurveNames
    {
        /// <summary>
        /// The lowercase "none" string marks the absence of a curve; all names here are lowercase,
        /// so lookups that are case-sensitive need lowercased input.
        /// </summary>
        public const string None = "none";
        /// <summary>
        /// Secp256r1 / NistP256
        /// </summary>
        public const string NistP256 = "nistp256";
        /// <summary>
        /// Secp384r1 / NistP384
        /// </summary>
        public const string NistP384 = "nistp384";
        /// <summary>
        /// Secp521r1 / NistP521
        /// </summary>
        public const string NistP521 = "nistp521";
        /// <summary>
        /// brainpoolP256r1 as defined in RFC 5639
        /// </summary>
        public const string BrainpoolP256R1 = "brainpoolp256r1";
        /// <summary>
        /// brainpoolP384r1 as defined in RFC 5639
        /// </summary>
        public const string BrainpoolP384R1 = "brainpoolp384r1";
        /// <summary>
        /// brainpoolP512r1 as defined in RFC 5639
        /// </summary>
        public const string BrainpoolP512R1 = "brainpoolp512r1";
        /// <summary>
        /// secp256k1
        /// </summary>
        public const string Secp256K1 = "secp256k1";

        /// <summary>
        /// Secp256r1 / NistP256
        /// </summary>
        public const string Secp256R1 = "secp256r1";

        /// <summary>
        /// Secp384r1 / NistP384
        /// </summary>
        public const string Secp384R1 = "secp384r1";

        /// <summary>
        /// Secp521r1 / NistP521
        /// </summary>
        public const string Secp521R1 = "secp521r1";

        /// <summary>
        /// Curve25519 and X25519 are separate constants with different strings, so a lookup by
        /// string has to accept both where the same curve is meant.
        /// </summary>
        public const string Curve25519 = "curve25519";

        public const string X25519 = "x25519";

        public const string Ed25519 = "ed25519";
    }

    public enum CertificateSource
    {
        /// <summary>
        /// Local is 0, so an unset CertificateSource reads as Local.
        /// </summary>
        Local = 0,
        Remote = 1,
    }

    /// <summary>
    /// Section type options.
    /// </summary>
    internal enum SectionKind : byte
    {
        /// <summary>
        /// Stored as a byte, so any added value must stay within 0..255.
        /// </summary>
        Inner = 0,
        Body = 1,
        Head = 2,
    }

    public enum SecurityLevel
    {
        /// <summary>
        /// Numbering starts at 1, so default(SecurityLevel) is 0 and matches no named level; an
        /// unset field will not pass as Low.
        /// </summary>
        Low = 1,
        Medium = 2,
        High = 3,
    }

    /// <summary>
    /// Symmetric algorithm.
    /// </summary>
    internal interface ISymmetricAlgorithm
    {
        /// <summary>
        /// Gets or sets the secret key.
        /// </summary>
        byte[] Key { get; set; }

        /// <summary>
        /// Gets or sets the initialization vector.
        /// </summary>
        byte[] IV { get; set; }

        /// <summary>
        /// Gets or sets the key size in bits.
        /// </summary>
        int KeySize { get; set; }

        /// <summary>
        /// Gets the key sizes supported by the algorithm.
        /// </summary>
        global::System.Security.Cryptography.KeySizes[] LegalKeySizes { get; }

        /// <summary>
        /// Creates an encryptor with the current key and initialization vector.
        /// </summary>
        /// <returns>A symmetric cryptography transform.</returns>
        global::System.Security.Cryptography.ICryptoTransform CreateEncryptor();

        /// <summary>
        /// Creates an encryptor with the specified key and initialization vector.
        /// </summary>
        /// <param name="key">A byte array that represents a symmetric key.</param>
        /// <param name="iv">A byte array that represents an initialization vector (IV) for the symmetric algorithm.</param>
        /// <returns>A symmetric cryptography transform.</returns>
        global::System.Security.Cryptography.ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);

        /// <summary>
        /// Creates a decryptor with the current key and initialization vector.
        /// </summary>
        /// <returns>A symmetric cryptography transform.</returns>
        global::System.Security.Cryptography.ICryptoTransform CreateDecryptor();

        /// <summary>
        /// Creates a decryptor with the specified key and initialization vector.
        /// </summary>
        /// <param name="key">A byte array that represents a symmetric key.</param>
        /// <param name="iv">A byte array that represents an initialization vector (IV) for the symmetric algorithm.</param>
        /// <returns>A symmetric cryptography transform.</returns>
        global::System.Security.Cryptography.ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);

        /// <summary>
        /// Generates a random initialization vector (IV) to use for the symmetric algorithm.
        /// </summary>
        void GenerateIV();

        /// <summary>
        /// Generates a random key to use for the symmetric algorithm.
        /// </summary>
        void GenerateKey();
    }
}
