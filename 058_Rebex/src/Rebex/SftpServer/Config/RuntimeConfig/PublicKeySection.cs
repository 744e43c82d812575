using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json.Serialization;
using JetBrains.Annotations;
using Rebex.Security.Certificates;
using Rebex.SftpServer.Core;
using SshPublicKeyData = Rebex.Net.SshPublicKey;

namespace Rebex.SftpServer.Config.RuntimeConfig;

/// <summary>
/// Represents SSH public key
/// </summary>
[PublicAPI]
public class PublicKeySection {

    /// <summary>
    /// Initializes a new instance of the <see cref="PublicKeySection"/> class.
    /// </summary>
    public PublicKeySection() {}

    /// <summary>
    /// Initializes a new instance of the <see cref="PublicKeySection"/> class from an existing <see cref="SshPublicKeyData"/>.
    /// </summary>
    public PublicKeySection(SshPublicKeyData pubKey) {
        // Every property is derived from the loaded key, so Fingerprint always matches Key for
        // sections built this way.
        Algorithm = pubKey.KeyAlgorithmName;
        Comment = pubKey.Comment;
        // The fingerprint is the SHA-256 digest, which is 32 bytes, and FingerprintString shows it
        // as 32 colon-separated hex pairs.
        Fingerprint = pubKey.Fingerprint.ToArray(SignatureHashAlgorithm.SHA256);
        Key = Convert.ToBase64String(pubKey.GetBytes());
        Size = pubKey.KeySize;
    }

    /// <summary>
    /// Loads public keys from a byte array. Supported key formats are SSH2, PKCS#8 and authorized_keys.
    /// </summary>
    [NotNull, ItemNotNull]
    public static PublicKeySection[] Load([NotNull] byte[] key) {
        // An empty result is treated as a format failure, so callers never receive an empty array
        // from this method.
        var load = UnsafeLoad(key);
        if (load.Length == 0) {
            throw new CryptographicException(
                "Unable to load SSH public key. Supported formats are SSH2, PKCS#8 and authorized_keys");
        }

        return load;
    }

    /// <summary>
    /// Loads public keys from a file. Supported key formats are SSH2, PKCS#8 and authorized_keys.
    /// </summary>
    [NotNull, ItemNotNull]
    public static PublicKeySection[] LoadFromFile([NotNull] string filePath) {
        var load = UnsafeLoad(File.ReadAllBytes(filePath));
        if (load.Length == 0) {
            throw new CryptographicException(
                $"Unable to load SSH public key from '{filePath}'. Supported formats are SSH2, PKCS#8 and authorized_keys");
        }

        return load;
    }

    [NotNull]
    private static PublicKeySection[] UnsafeLoad([NotNull] byte[] data) {
        // One input may hold several keys, as an authorized_keys file does, and each becomes its
        // own section in input order.
        return Array.ConvertAll(SshPublicKeyData.LoadAuthorizedKeys(new MemoryStream(data)), key => new PublicKeySection(key));
    }

    /// <summary>
    /// Gets or sets algorithm name
    /// </summary>
    public string Algorithm { get; set; }

    /// <summary>
    /// Gets or sets comment
    /// </summary>
    public string Comment { get; set; }

    /// <summary>
    /// Gets or sets SHA-256 fingerprint as a string
    /// </summary>
    [global::LiteDB.BsonIgnore]
    [JsonPropertyName("fingerprint")]
    public string FingerprintString {
        // The bytes are written as lowercase hex pairs joined by colons. For example, bytes {0xAB,
        // 0x01} become "ab:01".
        get => Fingerprint == null ? null : BitConverter.ToString(Fingerprint).Replace('-', ':').ToLowerInvariant();

        // Each colon-separated part is parsed as hex, so "AB:01" and "ab:01" give the same bytes,
        // and an empty or non-hex part throws FormatException.
        set => Fingerprint = value != null
                ? value.Split(':').Select(part => byte.Parse(part, NumberStyles.HexNumber)).ToArray()
                : null;
    }

    /// <summary>
    /// Gets or sets SHA-256 fingerprint
    /// </summary>
    [global::LiteDB.BsonField]
    [JsonIgnore]
    public byte[] Fingerprint { get; set; }

    /// <summary>
    /// Gets or sets base64 representation of the key
    /// </summary>
    [JsonPropertyName("serializedKey")]
    public string Key { get; set; }

    /// <summary>
    /// Gets or sets size of the key in bits
    /// </summary>
    public int Size { get; set; }

    /// <summary>
    /// Gets actual <see cref="PublicKeySection.Key"/> as an instance of <see cref="SshPublicKeyData"/>
    /// </summary>
    [global::LiteDB.BsonIgnore]
    [JsonIgnore]
    public SshPublicKeyData PublicKey {
        // A new key object is decoded from base64 on every read, and invalid base64 throws
        // FormatException.
        get => Key == null ? null : new SshPublicKeyData(Convert.FromBase64String(Key));
    }
}
