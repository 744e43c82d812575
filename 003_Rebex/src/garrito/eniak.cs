// Written from its caller (garrito.CertGenCliExtensions.GenerateCertificate), which no file declares: makes a
// self-signed certificate (a hand-on to .NET's CertificateRequest) and saves it as PKCS#12 with its private key or
// as a DER certificate without it.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace garrito
{
    /// <summary>
    /// What a saved certificate file holds.
    /// </summary>
    public enum CertificateFileContent
    {
        PublicKeyOnly,
        WithPrivateKey,
    }

    /// <summary>
    /// A self-signed certificate with its private key.
    /// </summary>
    public sealed class SelfSignedCertificate : IDisposable
    {
        private readonly X509Certificate2 certificate;

        private SelfSignedCertificate(X509Certificate2 certificate) => this.certificate = certificate;

        /// <summary>
        /// Makes a certificate for <paramref name="subject"/> valid for <paramref name="months"/> months from now, for
        /// server authentication, with the subject's host name and <paramref name="alternativeHostnames"/> (a comma
        /// list) as its alternative names.
        /// </summary>
        public static SelfSignedCertificate CreateSelfSigned(string subject, string keyAlgorithm, int keySize, string hash, int months, string alternativeHostnames)
        {
            if (string.IsNullOrWhiteSpace(subject))
                throw new ArgumentException("The subject is empty.", nameof(subject));
            if (months < 1)
                throw new ArgumentException("Invalid months - must be a positive number: " + months + ".", nameof(months));
            var hashAlgorithm = (hash ?? "sha256").ToLowerInvariant() switch
            {
                "sha256" => HashAlgorithmName.SHA256,
                "sha384" => HashAlgorithmName.SHA384,
                "sha512" => HashAlgorithmName.SHA512,
                _ => throw new ArgumentException("Unsupported hash algorithm: " + hash + ".", nameof(hash)),
            };
            string distinguishedName = subject.Contains('=') ? subject : "CN=" + subject;
            var name = new X500DistinguishedName(distinguishedName);
            CertificateRequest request;
            AsymmetricAlgorithm key;
            switch ((keyAlgorithm ?? "rsa").ToLowerInvariant())
            {
                case "rsa":
                    var rsa = RSA.Create(keySize);
                    key = rsa;
                    request = new CertificateRequest(name, rsa, hashAlgorithm, RSASignaturePadding.Pkcs1);
                    request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment, true));
                    break;
                case "ecdsa":
                    var curve = keySize switch
                    {
                        256 => ECCurve.NamedCurves.nistP256,
                        384 => ECCurve.NamedCurves.nistP384,
                        521 => ECCurve.NamedCurves.nistP521,
                        _ => throw new ArgumentException("Unsupported ECDSA key size: " + keySize + ".", nameof(keySize)),
                    };
                    var ecdsa = ECDsa.Create(curve);
                    key = ecdsa;
                    request = new CertificateRequest(name, ecdsa, hashAlgorithm);
                    request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature, true));
                    break;
                default:
                    throw new ArgumentException("Unsupported key algorithm: " + keyAlgorithm + ".", nameof(keyAlgorithm));
            }
            using (key)
            {
                request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
                var names = new SubjectAlternativeNameBuilder();
                var hostNames = new[] { subject.Contains('=') ? null : subject }
                    .Concat(alternativeHostnames?.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries) ?? Array.Empty<string>())
                    .Where(host => !string.IsNullOrEmpty(host)).Distinct(StringComparer.OrdinalIgnoreCase);
                foreach (var host in hostNames)
                {
                    if (IPAddress.TryParse(host, out var address))
                        names.AddIpAddress(address);
                    else
                        names.AddDnsName(host);
                }
                request.CertificateExtensions.Add(names.Build());
                var now = DateTimeOffset.Now;
                return new SelfSignedCertificate(request.CreateSelfSigned(now.AddMinutes(-5), now.AddMonths(months)));
            }
        }

        /// <summary>
        /// Saves the certificate as PKCS#12 (with its private key, protected by <paramref name="password"/>).
        /// </summary>
        public void SavePkcs12(string path, CertificateFileContent content, string password) =>
            File.WriteAllBytes(path, content == CertificateFileContent.WithPrivateKey ? certificate.Export(X509ContentType.Pkcs12, password) : certificate.Export(X509ContentType.Cert));

        /// <summary>
        /// Saves the certificate as DER; the private key can only go with PKCS#12.
        /// </summary>
        public void SaveDer(string path, CertificateFileContent content)
        {
            if (content == CertificateFileContent.WithPrivateKey)
                throw new ArgumentException("A private key is saved only with a PKCS#12 file.", nameof(content));
            File.WriteAllBytes(path, certificate.Export(X509ContentType.Cert));
        }

        public void Dispose() => certificate.Dispose();
    }
}
