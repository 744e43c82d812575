/*
 * Checks the generation options, builds a certificate through CertGenUtil and writes it twice
 * under one base path: a .pfx protected by the given password and a .crt holding the public part
 * in PEM. The certificate is generated before the overwrite check, so a refusal to overwrite still
 * happens after key generation.
 */
using System;
using System.IO;

namespace Rebex.SftpServer.Cli;
using Path = System.IO.Path;

public static class CertGenTool
{
	public static void GenCert(CertGenCliOptionsBase options)
	{
		// Both outputs share this full path, so "cert" yields cert.pfx and cert.crt.
		var fileNameBase = Path.GetFullPath(options.FileName);
		var pfxPath = fileNameBase + ".pfx";
		var crtPath = fileNameBase + ".crt";

		if (options.Months < 1)
		{
			throw CliErrors.InvalidParameter($"Invalid months - must be a positive number: [s]{options.Months}[/].");
		}

		// "a,, b " becomes ["a", "b"]; an absent option gives an empty array.
		var alternativeHostnames = options.AlternativeHostnames?.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
			?? [];

		var expirationDate = DateTime.Now.AddMonths(options.Months);

		// For example, 1300 months is about 39,500 days, which exceeds the limit and is rejected.
		if (expirationDate - DateTime.Now > CertGenUtil.MaximumValidity)
		{
			throw CliErrors.InvalidParameter($"Expiration date exceeds maximum validity of {CertGenUtil.MaximumValidity.TotalDays} days.");
		}

		using var certificate = CertGenUtil.GenerateX509Certificate(
			options.Subject,
			options.KeyAlgorithm,
			options.KeySize,
			options.Hash,
			expirationDate,
			alternativeHostnames);

		if (!options.Overwrite)
		{
			// The .pfx is checked first, so when both files exist only it is reported.
			var exists = File.Exists(pfxPath) ? pfxPath : File.Exists(crtPath) ? crtPath : null;

			if (exists != null)
			{
				throw CliErrors.AlreadyExists($"File [s]{exists}[/] already exists. Use [s]--overwrite true[/] to overwrite files.");
			}
		}

		certificate.StoreToPfx(pfxPath, CertFormat.Pfx, options.Password);
		certificate.StoreToPem(crtPath, CertFormat.Public);
		CliConsole.Default.WriteInfo($"Generated [s]{options.KeyAlgorithm}[/] certificate and saved to [s]{pfxPath}[/].");
	}
}
