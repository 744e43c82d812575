/*
 * Sorts identifier text into a StringIdent record: a directory of entries, a PFX file, a
 * certificate file, a store certificate, or an error. Parse normalizes the text, DetectMethod
 * picks a method, and ParseAs dispatches to the matching loader. For a directory, Parse runs again
 * on each file in it. Problems come back as StringIdentError values instead of exceptions. The
 * base record offers the same views (Entries, Certificates, DisplayName) over every variant.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Rebex.SftpServer.Data;
using Serilog;

namespace Rebex.SftpServer.Cryptography;
using Path = System.IO.Path;

public static class StringIdentContext
{
    public const string CertPrefix = "cert:";
    private const string PasswordKey = "password";
    internal const string KeyOption = "key";

    public static StringIdent Parse(string text)
    {
        ArgumentNullException.ThrowIfNull(text);
        if (!IdentString.TryParse(text, out var parsed))
            return new StringIdentError("Invalid identifier.");

        var ident = parsed.Normalize(new[] { KeyOption });
        var method = DetectMethod(ident);
        return ParseAs(ident, method);
    }

    /// <summary>
    /// The recognized out value comes from ResolveLocator, so Auto mode can choose which of its two
    /// errors to report.
    /// </summary>
    private static StringIdent ParseCertificate(IdentString ident, out bool recognized)
    {
        recognized = false;
        try
        {
            var locatorResult = CertificateLookup.ParseLocator(ident);
            if (locatorResult.IsFailure) return new StringIdentError(locatorResult.GetError());

            var locator = locatorResult.GetValue();
            var certResult = CertificateLookup.ResolveLocator(locator, out recognized);
            if (certResult.IsFailure) return new StringIdentError(certResult.GetError());

            var certificate = certResult.GetValue();
            var source = new CertificateSource(certResult.GetValue());
            // File locators keep the ident's location and format, while store locators keep the
            // locator and the resolved certificate.
            return locator.Kind switch
            {
                CertificateLocationKind.File => new StringIdentCertFile(ident.Location, locator.Format, source),
                CertificateLocationKind.Store => new StringIdentCert(locator, certificate, source),
                _ => throw new NotSupportedException($"Unsupported certificate location '{locator.Kind}'."),
            };
        }
        catch (CertificateStoreException ex)
        {
            return new StringIdentError(ex.Message);
        }
    }

    private static StringIdent ParsePfxFile(IdentString ident)
    {
        var allowed = new[] { PasswordKey };
        // Only the password option is accepted, and the error names the first unsupported key, for
        // example "Unsupported option 'foo'.".
        if (ident.Keys.Except(allowed).Any())
            return new StringIdentError("Unsupported option '" + ident.Keys.Except(allowed).First() + "'.");

        if (!File.Exists(ident.Location))
            return new StringIdentError("File not found '" + ident.Location + "'.");

        try
        {
            var info = new FileInfo(ident.Location);
            // Files larger than 32767 bytes are rejected before any CertificateSource is created.
            if (info.Length > 32767L)
                return new StringIdentError("File '" + ident.Location + "' is too large.");

            // A missing password is passed on as an empty string. The has-password flag is false
            // for both a missing and an empty password.
            string? password = ((IReadOnlyDictionary<string, string>)ident).GetValueOrDefault(PasswordKey);
            var source = new CertificateSource(ident.Location, password ?? "");
            return new StringIdentFile(ident.Location, !string.IsNullOrEmpty(password), source);
        }
        catch (CryptographicException ex)
        {
            return new StringIdentError("Cannot load '" + ident.Location + "': " + ex.Message);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            return new StringIdentError(ex.Message);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Unexpected error while loading a key file");
            return new StringIdentError(ex.Message);
        }
    }

    /// <summary>
    /// The checks run in a fixed order: the cert: prefix wins over the directory test, and the
    /// directory test wins over the extension. So "keys/" becomes Directory even if it does not
    /// exist, and "Server.PFX" becomes PfxFile because the extension is lowercased.
    /// </summary>
    private static StringIdentMethod DetectMethod(IdentString ident)
    {
        if (ident.Location.StartsWith(CertPrefix, StringComparison.OrdinalIgnoreCase))
            return StringIdentMethod.Certificate;

        if (Path.EndsInDirectorySeparator(ident.Location) || Directory.Exists(ident.Location))
            return StringIdentMethod.Directory;

        return Path.GetExtension(ident.Location).ToLowerInvariant() switch
        {
            ".pem" or ".crt" or ".cer" or ".der" => StringIdentMethod.Certificate,
            ".pfx" => StringIdentMethod.PfxFile,
            _ => StringIdentMethod.Auto,
        };
    }

    private static StringIdent ParseAs(IdentString ident, StringIdentMethod method)
    {
        switch (method)
        {
            case StringIdentMethod.Directory:
                if (!Directory.Exists(ident.Location))
                    return new StringIdentError("Directory '" + ident.Location + "' not found.");
                // GetFiles lists only the top-level files. Each file goes through the full Parse,
                // and files that end up as errors are dropped without notice.
                var items = Directory.GetFiles(ident.Location)
                    .Select(Parse)
                    .OfType<StringIdentProper>()
                    .ToArray();
                return new StringIdentDir(ident.Location, items);
            case StringIdentMethod.PfxFile:
                return ParsePfxFile(ident);
            case StringIdentMethod.Certificate:
                return ParseCertificate(ident, out _);
            // Tries PFX first, then certificate. If both fail, the certificate error is returned
            // only when its location was recognized; otherwise the PFX error, such as "File not
            // found", is reported.
            case StringIdentMethod.Auto:
                var fromFile = ParsePfxFile(ident);
                if (fromFile is StringIdentProper) return fromFile;
                var fromCert = ParseCertificate(ident, out var recognized);
                if (fromCert is StringIdentProper) return fromCert;
                return recognized ? fromCert : fromFile;
            default:
                throw new NotSupportedException();
        }
    }

    private enum StringIdentMethod
    {
        Directory,
        PfxFile,
        Certificate,
        Auto,
    }
}

public abstract record StringIdent
{
    public bool IsProper => this is not StringIdentError;

    /// <summary>
    /// A directory counts only if it has at least one item; any other proper variant counts as
    /// having certificates.
    /// </summary>
    public bool HasCertificates => this switch
    {
        StringIdentDir dir => dir.Items.Length != 0,
        StringIdentProper => true,
        _ => false
    };

    public CertificateSource[] Certificates => ArrayUtil.Map(Entries, static entry => entry.Source);

    /// <summary>
    /// Flattens every variant into a list: a directory gives its items, a single proper ident gives
    /// a one-element array, and an error gives an empty array.
    /// </summary>
    public StringIdentProper[] Entries =>
        this switch
        {
            StringIdentDir dir => dir.Items,
            StringIdentProper proper => new[] { proper },
            StringIdentError => Array.Empty<StringIdentProper>(),
            _ => throw new NotSupportedException(),
        };

    /// <summary>
    /// Shows the path for file and directory variants and the thumbprint for store certificates,
    /// and null for errors.
    /// </summary>
    public string? DisplayName =>
        this switch
        {
            StringIdentDir ncd => ncd.DirPath,
            StringIdentFile f => f.PfxFilePath,
            StringIdentCertFile cf => cf.FilePath,
            StringIdentCert c => c.Thumbprint,
            StringIdentError => null,
            _ => throw new NotSupportedException(),
        };
}

public abstract record StringIdentProper(CertificateSource Source) : StringIdent;
