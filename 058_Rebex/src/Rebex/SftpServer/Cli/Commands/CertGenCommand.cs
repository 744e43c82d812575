/*
 * Builds a new certificate from command-line options and writes it as two files that share one
 * base path: a password-protected private bundle and a public info file. Options are checked
 * before the certificate is created. The overwrite check runs only after creation, so the finally
 * block disposes the certificate on every later path, including when an existing file stops the
 * export.
 */
using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;

using Rebex.SftpServer.Client;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Security;
using Rebex.SftpServer.Util;

using Spectre.Console;

namespace Rebex.SftpServer.Cli.Commands;
using Path = System.IO.Path;

/// <summary>
/// Provides static methods for generating and exporting certificates.
/// </summary>
public static class CertGenCommand
{
    public static void GenerateCertificate(CertGenCliOptionsBase options)
    {
        var fullPath = Path.GetFullPath(options.FileName);

        // Zero or negative month counts are rejected before any date arithmetic.
        if (options.Months < 1)
        {
            throw ProgramErrors.InvalidArgument(
                $"{nameof(options.Months)} must be a positive numeric value (recieved: ({options.Months}))");
        }

        // A list such as "a, ,b" yields ["a","b"]: entries are trimmed, blank ones are dropped,
        // and a missing option gives an empty array.
        var hostnames = options.AlternativeHostnames
                                ?.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries) ??
                           [];

        var expirationDate = DateTime.Now.AddMonths(options.Months);
        // Month lengths vary, so the limit is checked on the resulting time span rather than on
        // the month count.
        if (expirationDate - DateTime.Now > Certificates.MaximumExpirationTimeSpan)
        {
            throw ProgramErrors.InvalidArgument(
                $"{nameof(options.Months)} must be less than or equal to {Certificates.MaximumExpirationTimeSpan.TotalDays} days.");
        }

        var newCertificate = Certificates.CreateCertificate(
                options.Subject,
                options.KeyAlgorithm,
                options.KeySize,
                options.Hash,
                expirationDate,
                hostnames);

        var infoPath = fullPath + CertificateSharing.PublicExtension;
        var bundlePath = fullPath + CertificateSharing.BundleExtension;
        try
        {
            if (!options.Overwrite)
            {
                // The bundle path is checked first, so when both files exist the error names the
                // bundle.
                var existing = File.Exists(bundlePath) ? bundlePath :
                    File.Exists(infoPath) ? infoPath : null;
                if (existing is not null)
                {
                    throw ProgramErrors.Failure(
                        $"A bundle or public key file already exists at '{existing}'.{AnsiMarkup.InfoOverwrite}{AnsiMarkup.InfoFinal}");
                }
            }

            // The private bundle is written before the public info, so if the second export fails,
            // the bundle can be left on disk alone.
            newCertificate.ExportBundle(
                bundlePath,
                CertificateExportMode.PrivateBundle,
                options.Password);

            newCertificate.ExportPublicInfo(
                infoPath,
                CertificateExportMode.PublicInfo);

            Logging.Instance.Information(
                $"{options.KeyAlgorithm} key exported to '{bundlePath}'.");
        }
        finally
        {
            newCertificate?.Dispose();
        }
    }
}
