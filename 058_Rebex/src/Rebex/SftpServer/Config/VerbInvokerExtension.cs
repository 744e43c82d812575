/*
 * Generates a certificate and private key from certificate-generation options. It saves them as a
 * PFX certificate file and a PEM key file, both protected by the given password. The validity
 * period is checked before generation, and existing files are refused unless overwriting is
 * allowed.
 */
using System;
using System.IO;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Util;

namespace Rebex.SftpServer.Config;
using Path = System.IO.Path;

public static class VerbInvokerExtension
{
    public static void CertGen(CertGenCliOptionsBase cm)
    {
        // Both output files use the full path of the given name and differ only in their suffixes.
        string fname = Path.GetFullPath(cm.FileName);
        string cf = fname + CertGenCliOptionsBase.CertSuffix;
        string kf = fname + CertGenCliOptionsBase.PrivateKeySuffix;

        if (cm.Months < 1)
        {
            throw ConfigException.CliOption(
                $"should be greater than 0 (given: {cm.Months})"
            );
        }

        // The list is split on commas, trimmed, with empty entries dropped, so "a, b,,c" gives a,
        // b and c. When no value is given the list is empty.
        string[] hostnames = cm.AlternativeHostnames?.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries) ?? [];
        DateTime resultDate = DateTime.Now.AddMonths(cm.Months);
        // Validity shorter than the client-key minimal wait time is rejected to
        // avoid regenerating the key on every start.
        if (resultDate - DateTime.Now < RebexKeyCertUtil.ClientKeyMinimalWaitTime)
        {
            throw ConfigException.CliOption(
                $"provided date is too near, " +
                $"this would causes possible exit code loop because client key will be " +
                $"regenerated with each program start if it is going to expire in less then" +
                $" {RebexKeyCertUtil.ClientKeyMinimalWaitTime.TotalDays} in the future."
            );
        }

        using var cert = RebexKeyCertUtil.GenerateCertificate(
            cm.Subject,
            cm.KeyAlgorithm,
            cm.KeySize,
            cm.Hash,
            resultDate,
            hostnames
        );

        if (!cm.Overwrite)
        {
            // When both files already exist, the certificate file is the one reported.
            string? existing = File.Exists(cf) ? cf : File.Exists(kf) ? kf : null;

            if (existing != null)
            {
                // The option name is built from the property name in lower case, which gives
                // "--overwrite".
                throw ConfigException.CliFileOption(
                    $"This operation could overwrite existing file: {existing}" +
                    $" Use --{nameof(cm.Overwrite).ToLower()} to allow overwrite."
                );
            }
        }

        cert.Save(cf, CertBackupFormat.Pfx, cm.Password);
        cert.SavePrivateKey(kf, CertBackupFormat.PrivateKeyPem, cm.Password);

        ConsoleOutput.Instance.MarkupLine(
            $"Saved {cm.KeyAlgorithm} certificate and key file to: {cf} (certificate)"
        );
    }
}
