/*
 * Loads a server key from a location string, either from a key file or from a certificate. TryLoad
 * parses the string into a PathWithArguments and Load expands its paths. DetectSource then picks a
 * source from the path's prefix or extension, and LoadFromSource dispatches to the matching
 * loader. Expected failures return null with an error message instead of throwing. A ServerKey
 * keeps the vioss key together with the key and certificate locations it came from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

using Serilog;

namespace beldadex;

public class ServerKey
{
    public const string CertificatePrefix = "cert:";

    private const string PasswordArgument = "password";

    private readonly vioss key;
    private readonly string? keyLocation;
    private readonly string? certificateLocation;

    public vioss Key => key;

    public string? KeyLocation => keyLocation;

    public string? CertificateLocation => certificateLocation;

    private ServerKey(vioss key, string? keyLocation, string? certificateLocation)
    {
        this.key = key;
        this.certificateLocation = certificateLocation;
        this.keyLocation = keyLocation;
    }

    public static ServerKey? TryLoad(string argument, out string? error)
    {
        if (!PathWithArguments.TryParse(argument, out var location))
        {
            error = ai.ay(43838);
            return null;
        }

        return Load(location, out error);
    }

    public static ServerKey? Load(PathWithArguments location, out string? error)
    {
        ArgumentNullException.ThrowIfNull(location, ai.ay(36532));

        var expanded = location.WithExpandedPaths(ai.ay(37754));
        var source = DetectSource(expanded);
        return LoadFromSource(expanded, source, out error);
    }

    /// <summary>
    /// isRelevant tells whether the location was taken as a certificate, so a caller that also
    /// tried a key file can decide whose error to report.
    /// </summary>
    private static ServerKey? LoadFromCertificate(PathWithArguments location, out string? error, out bool isRelevant)
    {
        brtcd certificate = default;
        pledz status = default;
        isRelevant = false;

        // Parses the whole location text, arguments included, not only Path.
        if (!ezwjd.dvtlu(location.ToString(), out ezwjd certificatePath, null))
        {
            error = ai.ay(44232);
            return null;
        }

        try
        {
            if (!certificatePath.kovbg(ref certificate, ref status, null))
            {
                // These statuses mean a certificate was reached but could not serve as a key, so
                // its error is relevant. Any other status leaves isRelevant false.
                if (status.fcszo is aadmj.InvalidCertificate
                    or aadmj.PrivateKeyNotFound
                    or aadmj.PrivateKeyNotAccessible
                    or aadmj.PrivateKeyNotExportable
                    or aadmj.UnsupportedKeyAlgorithm)
                {
                    isRelevant = true;
                }

                error = ai.ay(44257) + location + ai.ay(37401) + pledz.kbncl(status.fcszo, null);
                return null;
            }

            // A certificate whose gkrsz.ibcnc() returns false is rejected, and the error counts as
            // relevant.
            if (!certificate.gkrsz.ibcnc())
            {
                error = ai.ay(44166);
                isRelevant = true;
                return null;
            }

            error = null;
            isRelevant = true;
            var serverKey = new vioss(certificate);

            // For non-file certificates, the location is built from ofwjf, zyhec and the key's
            // jftnz joined by one separator. File certificates use dbdaw.
            var resolvedCertificateLocation = certificatePath.didmm != hjjba.File
                ? ai.ay(44210) + certificatePath.ofwjf + ai.ay(45078) + certificatePath.zyhec + ai.ay(45078) +
                  certificate.gkrsz.jftnz
                : certificatePath.dbdaw;

            return new ServerKey(serverKey, certificatePath.ldzxn, resolvedCertificateLocation);
        }
        catch (jvrqh ex)
        {
            error = ex.Message;
            return null;
        }
    }

    private static ServerKey? LoadFromKeyFile(PathWithArguments location, out string? error)
    {
        var allowedArguments = new[] { ai.ay(34269) };

        // Only the single allowed argument is accepted, and the first other key is named in the
        // error. Except uses the default ordinal comparer, so the key's case must match exactly
        // here even though the dictionary ignores case.
        if (location.Keys.Except(allowedArguments).Any())
        {
            error = ai.ay(44213) + location.Keys.Except(allowedArguments).First() + ai.ay(34780);
            return null;
        }

        if (!File.Exists(location.Path))
        {
            error = ai.ay(44103) + location.Path + ai.ay(34780);
            return null;
        }

        try
        {
            var fileInfo = new FileInfo(location.Path);
            // Files larger than 32767 bytes are refused before any parsing.
            if (fileInfo.Length > 32767L)
            {
                error = ai.ay(44125) + location.Path + ai.ay(44136);
                return null;
            }

            // When the argument is absent, an empty string is passed in its place.
            var serverKey = new vioss(location.Path, location.GetValueOrDefault(ai.ay(34269), ""));
            error = null;
            return new ServerKey(serverKey, location.Path, null);
        }
        catch (CryptographicException ex)
        {
            error = ai.ay(44152) + location.Path + ai.ay(44062) + ex.Message;
            return null;
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
        {
            error = ex.Message;
            return null;
        }
        catch (Exception ex)
        {
            error = ex.Message;
            Log.Error(ex, ai.ay(44066));
            return null;
        }
    }

    private static KeySource DetectSource(PathWithArguments location)
    {
        if (location.Path.StartsWith(ai.ay(43830), StringComparison.OrdinalIgnoreCase))
        {
            return KeySource.Certificate;
        }

        // Lowercasing first makes the extension match ignore case. Extensions in neither list fall
        // through to Any.
        var extension = Path.GetExtension(location.Path.ToLowerInvariant());
        if (extension == ai.ay(44494) ||
            extension == ai.ay(44499) ||
            extension == ai.ay(44500) ||
            extension == ai.ay(44505))
        {
            return KeySource.Certificate;
        }

        if (extension == ai.ay(44514))
        {
            return KeySource.KeyFile;
        }

        return KeySource.Any;
    }

    private static ServerKey? LoadFromSource(PathWithArguments location, KeySource source, out string? error)
    {
        switch (source)
        {
            case KeySource.KeyFile:
                return LoadFromKeyFile(location, out error);
            case KeySource.Certificate:
                return LoadFromCertificate(location, out error, out _);
            // Tries the key file first, then the certificate. If both fail, the certificate error
            // is returned only when isRelevant is true; otherwise the key file's error is kept.
            case KeySource.Any:
                var serverKey = LoadFromKeyFile(location, out error);
                if (serverKey != null)
                {
                    return serverKey;
                }

                serverKey = LoadFromCertificate(location, out var certificateError, out var isRelevant);
                if (serverKey == null)
                {
                    error = isRelevant ? certificateError : error;
                    return null;
                }

                error = null;
                return serverKey;
            default:
                throw new NotSupportedException();
        }
    }

    public override string ToString() => yemlt.zbwfx(Key, true);

    private enum KeySource
    {
        KeyFile,
        Certificate,
        Any,
    }
}
