/*
 * Runs the certificate generation command. It checks the month count and the resulting lifetime,
 * splits the alternative host names, and builds a self-signed certificate through CertHelper. It
 * refuses to replace existing files unless overwriting is allowed. It then writes a
 * password-protected PKCS#12 file and a public certificate file that share one base path.
 */
using System;
using System.IO;
using Rebex.SftpServer.Cli;

namespace zalbenor;

public static class CertGenCliOptionsHandler
{
    public static void HandleCliOptions(CertGenCliOptionsBase options)
    {
        // The name is resolved against the current directory and both outputs append an extension,
        // so "out" yields out.pfx and out.crt.
        var fileName = Path.GetFullPath(options.FileName);
        var filePfx = fileName + ".pfx";
        var fileCert = fileName + ".crt";

        // Zero or negative months abort before any key is generated.
        if (options.Months < 1)
            throw CliErrors.Abort($"Invalid months - must be a positive number: [s]{options.Months}[/].");
        // Blank items are dropped and the rest trimmed, so "host1, ,host2 " gives host1 and host2;
        // a null option gives an empty array.
        var altHosts = options.AlternativeHostnames?.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries) ?? Array.Empty<string>();
        var expiration = DateTime.Now.AddMonths(options.Months);
        // 1200 months spans 36524 or 36525 days and passes; 1201 months exceeds 36530 days and
        // aborts.
        if (expiration - DateTime.Now > CertHelper.MaxValidity)
            throw CliErrors.Abort($"Expiration date exceeds maximum validity of {CertHelper.MaxValidity.TotalDays} days.");

        // The using declaration disposes the certificate when the method ends, whether it returns
        // normally or throws.
        using var cert = CertHelper.CreateSelfSignedCertificate(options.Subject, options.KeyAlgorithm, options.KeySize, options.Hash, expiration, altHosts);

        if (!options.Overwrite)
        {
            // The .pfx file is checked first, so when both files exist the error names the .pfx
            // path.
            var wouldOverWrite = File.Exists(filePfx) ? filePfx : File.Exists(fileCert) ? fileCert : null;
            if (wouldOverWrite != null)
                throw CliErrors.Error($"File [s]{wouldOverWrite}[/] already exists. Use [s]--overwrite true[/] to overwrite files.");
        }

        cert.SaveCertificateAsPfx(filePfx, X509ContentType.Pkcs12, options.Password);
        cert.SaveCertificateAsCer(fileCert, X509ContentType.Cert);

        // Only the .pfx path is reported, although the .crt file is written as well.
        ConsoleOutput.Out.OutLine($"Generated [s]{options.KeyAlgorithm}[/] certificate and saved to [s]{filePfx}[/].");
    }
}
