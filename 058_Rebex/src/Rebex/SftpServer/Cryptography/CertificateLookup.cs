/*
 * Turns identifier text into a loaded certificate that has a private key, and reports every
 * failure as a failed Result rather than throwing. Resolve parses and normalizes the text,
 * ResolveIdent turns it into a locator, and ResolveLocator loads the certificate. The recognized
 * flag tells callers whether the location pointed at a real certificate source, even when loading
 * it failed.
 */
using System;

namespace Rebex.SftpServer.Cryptography;

public static class CertificateLookup
{
    public static Result<CertificateLocator> ParseLocator(IdentString ident)
    {
        if (!CertificateLocator.TryParse(ident.ToString(), out var locator, null))
            return Result<CertificateLocator>.Fail($"Invalid certificate location '{ident}'.");

        return Result<CertificateLocator>.Ok(locator);
    }

    /// <summary>
    /// Sets recognized to true when the locator resolves, or when it fails with a code showing the
    /// location was understood (not found, ambiguous, private key missing or inaccessible, access
    /// denied). Any other error code leaves it false.
    /// </summary>
    public static Result<ResolvedCertificate> ResolveLocator(CertificateLocator locator, out bool recognized)
    {
        ResolvedCertificate certificate = default;
        CertificateError error = default;
        recognized = false;
        try
        {
            if (!locator.TryResolve(ref certificate, ref error, null))
            {
                recognized = error.Code is CertificateErrorCode.NotFound
                    or CertificateErrorCode.NoPrivateKey
                    or CertificateErrorCode.PrivateKeyNotAccessible
                    or CertificateErrorCode.Ambiguous
                    or CertificateErrorCode.AccessDenied;
                return Result<ResolvedCertificate>.Fail(
                    $"Cannot load certificate '{locator}': {CertificateError.Describe(error.Code, null)}");
            }

            // A certificate that was found but has no private key still counts as recognized.
            recognized = true;
            if (!certificate.Certificate.HasPrivateKey())
                return Result<ResolvedCertificate>.Fail("The certificate has no private key.");

            return Result<ResolvedCertificate>.Ok(certificate);
        }
        catch (CertificateStoreException ex)
        {
            // Store exceptions become failures, and recognized keeps whatever value it had before
            // the throw.
            return Result<ResolvedCertificate>.Fail(ex.Message);
        }
    }

    public static Result<ResolvedCertificate> ResolveIdent(IdentString ident, out bool recognized)
    {
        // Stays false when the text cannot even be parsed as a locator.
        recognized = false;
        var locator = ParseLocator(ident);
        if (locator.IsFailure) return locator.CastFailure<ResolvedCertificate>();

        return ResolveLocator(locator.GetValue(), out recognized);
    }

    public static Result<ResolvedCertificate> Resolve(string text)
    {
        ArgumentNullException.ThrowIfNull(text);
        if (!IdentString.TryParse(text, out var parsed))
            return Result<ResolvedCertificate>.Fail("Invalid certificate identifier.");

        var ident = parsed.Normalize(new[] { StringIdentContext.KeyOption });
        return ResolveIdent(ident, out _);
    }
}
