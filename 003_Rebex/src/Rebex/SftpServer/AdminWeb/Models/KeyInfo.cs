/*
 * Flattens a server SSH private key into display data: comment, size, file name, path, MD5 and
 * SHA-256 fingerprints, and algorithm name. It is built either from the key and its location or
 * from a key loader result.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using JetBrains.Annotations;
using Rebex.Security.Certificates;

namespace Rebex.SftpServer.AdminWeb.Models
{
    [PublicAPI]
    public class KeyInfo
    {
        public string Comment { get; init; }

        public string Filename { get; init; }

        public string Location { get; init; }

        public int KeySize { get; init; }

        public required string Md5Fingerprint { get; init; }

        public required string Sha256Fingerprint { get; init; }

        public required string Type { get; init; }

        [SetsRequiredMembers]
        public KeyInfo(VirtualFtpServerSshPrivateKey sshPrivateKey, [CanBeNull] string location)
        {
            if (sshPrivateKey == null)
            {
                throw new ArgumentNullException(nameof(sshPrivateKey));
            }

            Comment = sshPrivateKey.Comment;
            KeySize = sshPrivateKey.Size;

            // Path.GetFileName returns null for a null location, so Filename and Location are then
            // both null; "/keys/host_rsa" gives "host_rsa".
            Filename = Path.GetFileName(location);
            Location = location;

            Md5Fingerprint = sshPrivateKey.Key.Fingerprint();
            Sha256Fingerprint = sshPrivateKey.Key.Fingerprint(SignatureHashAlgorithm.SHA256, true);
            Type = sshPrivateKey.AlgorithmName;
        }

        /// <summary>
        /// Forwards the result's key and path, so the same null check and field mapping apply.
        /// </summary>
        [SetsRequiredMembers]
        public KeyInfo(VirtualFtpServerSshPrivateKeyLoaderResult keyLoaderResult)
            : this(keyLoaderResult.Key, keyLoaderResult.KeyPath)
        {
        }
    }
}
