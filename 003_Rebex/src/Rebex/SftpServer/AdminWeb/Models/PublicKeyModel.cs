using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace Rebex.SftpServer.AdminWeb.Models
{
    public class PublicKeyModel
    {
        public required string Algorithm { get; set; }

        public string Comment { get; set; }

        public required string Fingerprint { get; set; }

        public required string SerializedKey { get; set; }

        public int Size { get; set; }

        /// <summary>
        /// SerializedKey is Base64 of the key blob, which ToSshPublicKey reads back; Fingerprint is
        /// derived only.
        /// </summary>
        public static PublicKeyModel FromPublicKey(SshPublicKey key)
        {
            return new PublicKeyModel
            {
                Algorithm = key.KeyAlgorithmName,
                Comment = key.Comment,
                Fingerprint = key.Fingerprint.ToString(SignatureHashAlgorithm.SHA256, true),
                Size = key.KeySize,
                SerializedKey = Convert.ToBase64String(key.GetBytes())
            };
        }

        /// <summary>
        /// The keys of the data sent (an OpenSSH public key, authorized_keys lines, or an SSH2/PKCS#8 key file).
        /// </summary>
        public static PublicKeysLoadResult FromData(byte[] data) => PublicKeysLoadResult.Load(data);

        /// <summary>
        /// Throws FormatException on invalid Base64; only Comment is copied over, the rest comes
        /// from the key bytes.
        /// </summary>
        public SshPublicKey ToSshPublicKey()
        {
            return new SshPublicKey(Convert.FromBase64String(SerializedKey)) { Comment = Comment };
        }
    }

    /// <summary>
    /// The keys of an OpenSSH public key line or authorized_keys data (one key a line), or of an SSH2/PKCS#8 public key file.
    /// </summary>
    public class PublicKeysLoadResult
    {
        public bool IsSuccess => Error == null;

        public SshPublicKey[] Value { get; init; }

        public string Error { get; init; }

        public static PublicKeysLoadResult Load(byte[] data)
        {
            try
            {
                return new PublicKeysLoadResult
                {
                    Value = data.Length > 0 && data[0] == '-' ? new[] { new SshPublicKey(data) } : SshPublicKey.LoadAuthorizedKeys(new MemoryStream(data)),
                };
            }
            catch (CryptographicException ex)
            {
                return new PublicKeysLoadResult { Error = ex.Message };
            }
        }
    }
}
