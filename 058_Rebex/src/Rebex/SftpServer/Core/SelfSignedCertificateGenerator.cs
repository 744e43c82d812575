/*
 * Builds a self-signed certificate and returns it with its private key attached. Generate checks
 * the subject and the validity period, splits the alternative names, parses the hash and key
 * algorithms, creates an RSA or ECDSA key through GenerateKey, and fills a CertificateRequest that
 * is issued self-signed with that key. A bad subject or a non-positive validity becomes a user
 * error, while an unsupported key algorithm throws a tracked NotSupportedException.
 */
using System;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace Rebex.SftpServer.Core;

public static class SelfSignedCertificateGenerator
{
    /// <summary>
    /// Upper bound of 100 years, so a request for 1500 months is silently cut to 1200.
    /// </summary>
    private const int MaxValidityMonths = 1200;

    public static Certificate Generate(string subject, string keyAlgorithm, int keySize, string hashAlgorithm, int validityMonths, string? alternativeNames)
    {
        DistinguishedName subjectName = ParseSubject(subject);

        // The subject is parsed before this check, so a bad subject is reported before a bad
        // validity; zero or a negative count is rejected as a user error.
        if (validityMonths < 1)
        {
            throw ExceptionExtensions.AsUserError(new NotSupportedException($"{validityMonths}"));
        }

        if (validityMonths > MaxValidityMonths)
        {
            validityMonths = MaxValidityMonths;
        }

        var names = new List<string>();
        // Splits on commas, trims each part and drops empty ones, so "host1, ,host2" yields two
        // names, and null yields none.
        if (alternativeNames != null)
        {
            foreach (string part in alternativeNames.Split(','))
            {
                string name = part.Trim();
                if (name.Length > 0)
                {
                    names.Add(name);
                }
            }
        }

        // Parsing happens after the checks above; the parsed size is used only by the RSA branch.
        HashingAlgorithmId hash = CertificateAlgorithms.ParseHashAlgorithm(hashAlgorithm);
        (SshHostKeyAlgorithm algorithm, int size) = CertificateAlgorithms.ParseKeyAlgorithm(in keyAlgorithm, in keySize);

        PrivateKey privateKey;
        // Each branch builds its key through GenerateKey, which disposes the generator once the
        // key is taken out.
        switch (algorithm)
        {
            case SshHostKeyAlgorithm.RSA:
                privateKey = GenerateKey(generator => generator.Generate(AsymmetricKeyAlgorithmId.RSA, size));
                break;
            case SshHostKeyAlgorithm.ECDsaNistP256:
                privateKey = GenerateKey(generator => generator.GenerateCurve(AsymmetricKeyAlgorithmId.ECDsa, ""));
                break;
            case SshHostKeyAlgorithm.ECDsaNistP384:
                privateKey = GenerateKey(generator => generator.GenerateCurve(AsymmetricKeyAlgorithmId.ECDsa, ""));
                break;
            case SshHostKeyAlgorithm.ECDsaNistP521:
                privateKey = GenerateKey(generator => generator.GenerateCurve(AsymmetricKeyAlgorithmId.ECDsa, ""));
                break;
            // Unlike the subject and validity errors, this one is not marked as a user error.
            default:
                throw ExceptionExtensions.Track(new NotSupportedException("" + keyAlgorithm + ""));
        }

        // The start date is one day before now in local time, while expiry counts from now, so the
        // full span is the validity plus one day.
        var request = new CertificateRequest
        {
            Subject = subjectName,
            HashAlgorithm = hash,
            EffectiveDate = DateTime.Now.AddDays(-1d),
            ExpirationDate = DateTime.Now.AddMonths(validityMonths),
        };

        // The alternative-name extension is set only when at least one name survived the
        // filtering.
        if (names.Count > 0)
        {
            request.SetSubjectAlternativeNames(names.ToArray());
        }

        // A fresh GUID supplies a 16-byte random serial number for each certificate.
        request.SetSerialNumber(Guid.NewGuid().ToByteArray());
        request.SetExtendedUsage(new[] { "" });
        request.Usage = KeyUsage.DigitalSignature | KeyUsage.KeyEncipherment | KeyUsage.DataEncipherment;

        // The request is signed with the key it certifies; Associate then attaches that key so the
        // caller gets a certificate that can be used with its private key.
        Certificate certificate = CertificateIssuer.IssueSelfSigned(request, privateKey);
        certificate.Associate(privateKey);
        return certificate;
    }

    /// <summary>
    /// Any exception from the DistinguishedName constructor is replaced by a user-error
    /// NotSupportedException, and the original exception is dropped.
    /// </summary>
    private static DistinguishedName ParseSubject(string subject)
    {
        try
        {
            return new DistinguishedName(subject);
        }
        catch
        {
            throw ExceptionExtensions.AsUserError(new NotSupportedException("" + subject + ""));
        }
    }

    /// <summary>
    /// The callback must run the generation on the generator it receives; the key is taken out
    /// before the using block disposes the generator.
    /// </summary>
    internal static PrivateKey GenerateKey(Action<KeyGenerator> generate)
    {
        using var generator = new KeyGenerator();
        generate(generator);
        return generator.GetPrivateKey();
    }
}
