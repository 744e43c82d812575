/*
 * Builds X.509 certificates with the Rebex security library. The string-subject overload allows
 * only RSA or ECDSA, parses the subject, and forwards with signature and encipherment key usages.
 * The CA variant forwards with digital signature usage only. The core overload makes a fresh
 * private key and fills a request with the hash, a validity from now, optional alternative names,
 * a random serial and the server-authentication usage. It then signs the certificate with that
 * same key.
 */
using System;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Util;

namespace zalbenor;

/// <summary>
/// Helper class for managing certificates.
/// </summary>
public static class CertHelper
{
    /// <summary>
    /// Upper bound on certificate lifetime (36530 days); callers compare it with the span from now
    /// to the expiration date.
    /// </summary>
    public static readonly TimeSpan MaxValidity = TimeSpan.FromDays(36530D);

    public static SignedCertificate CreateSelfSignedCertificate(string subject, AsymmetricKeyAlgorithmName keyAlgorithm, int keySize, string hashArg, DateTime expirationDate, string[] hosts)
    {
        switch (keyAlgorithm)
        {
            case AsymmetricKeyAlgorithmName.RSA:
            case AsymmetricKeyAlgorithmName.ECDSA:
                break;
            default:
                throw CliErrors.Abort($"Invalid key algorithm ([s]{keyAlgorithm}[/]) - supported values are: [s]{AsymmetricKeyAlgorithmName.RSA}[/], [s]{AsymmetricKeyAlgorithmName.ECDSA}[/].");
        }

        var subjectResult = ParseDistinguishedName(subject, "subject");
        // A parse failure becomes an ArgumentException flagged as a user error, carrying the text
        // built by ParseDistinguishedName.
        var subjectName = subjectResult.OrThrow(err => new ArgumentException(err).AsUserError());

        return CreateSelfSignedCertificate(subjectName, keyAlgorithm, keySize, hashArg, expirationDate, hosts, X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DataEncipherment);
    }

    public static SignedCertificate CreateCaSignedCertificate(DistinguishedName subjectName, AsymmetricKeyAlgorithmName keyAlgorithm, int keySize, string hashArg, DateTime expirationDate, string[] hosts)
    {
        return CreateSelfSignedCertificate(subjectName, keyAlgorithm, keySize, hashArg, expirationDate, hosts, X509KeyUsageFlags.DigitalSignature);
    }

    public static SignedCertificate CreateSelfSignedCertificate(DistinguishedName subjectName, AsymmetricKeyAlgorithmName keyAlgorithm, int keySize, string hashArg, DateTime expirationDate, string[] hosts, X509KeyUsageFlags keyUsage)
    {
        // An unknown hash name or an unsupported key size fails inside CryptoHelper, before any
        // request is built.
        HashingAlgorithmId hashAlgorithm = CryptoHelper.GetHashingAlgorithmFromName((hashArg));
        var subjectKey = CryptoHelper.CreatePrivateKeyFromAlgorithm((keyAlgorithm), (keySize));
        var request = new CertificateRequest
        {
            SubjectName = subjectName,
            HashingAlgorithm = hashAlgorithm,
            StartDate = DateTime.Now,
            EndDate = expirationDate
        };
        // The alternative-name extension is added only when at least one host was given.
        if (hosts.Length > 0)
            request.AddSubjectAlternativeNames(hosts);
        // A Guid supplies 16 random bytes, so each certificate gets its own serial number.
        request.SetSerialNumber(Guid.NewGuid().ToByteArray());
        // This is the standard X.509 extended key usage identifier for TLS server authentication.
        request.SetEnhancedKeyUsages(["1.3.6.1.5.5.7.3.1"]);
        request.KeyUsage = keyUsage;

        var cert = CertificateBuilder.Build(request, subjectKey);
        // Signing with the subject's own key is what makes the certificate self-signed.
        cert.SignRequestWithKeyHash(subjectKey);
        return cert;
    }


    public static Result<DistinguishedName> ParseDistinguishedName(string argValue, string dnName)
    {
        try
        {
            var dn = new DistinguishedName(argValue);
            return Result<DistinguishedName>.Success(dn);
        }
        catch (Exception ex)
        {
            // Any constructor exception becomes failure text, e.g. Invalid subject "xyz": followed
            // by the exception message.
            return Result<DistinguishedName>.Failure($"Invalid {dnName} \"{argValue}\": {ex.Message}");
        }
    }
}
