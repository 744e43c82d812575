/*
 * Generates a certificate and key from the options and writes them beside the requested name, once
 * as a password-protected PKCS#12 file with .pfx appended and once as PEM text with .txt appended.
 * Unless overwrite is set, an existing file of either name stops the run with a CLI error before
 * anything is written.
 */
using System;
using System.IO;

using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.SftpServer.AdminWeb.Cli {
	public static class CertGenCliOptionsExtensions {
		public static void Execute(CertGenCliOptions options) {
			var filePath = Path.GetFullPath(options.FileName);
			var filePathPfx = filePath + ".pfx";
			var filePathBase64 = filePath + ".txt";
			// The key is generated before the existence check, so a run stopped by that check
			// still performs generation.
			var generator = CertificateKeysGenerator.Generate(options.Subject, options.KeyAlgorithm, options.KeySize, options.Hash, options.Months, options.AlternativeHostnames);
			try {
				if (!options.Overwrite) {
					// .pfx is checked first, so when both files exist only the .pfx path is named.
					var existing = File.Exists(filePathPfx) ? filePathPfx : File.Exists(filePathBase64) ? filePathBase64 : null;
					if (existing != null) {
						throw CliException.Create($"File '{existing}' already exists. Use {"--overwrite"} to overwrite.");
					}
				}
				generator.SaveKeyToPkcs12File(filePathPfx, CertificateFormat.Pkcs12Aes256, options.Password);
				// If this second write fails, the .pfx file written just before stays on disk.
				generator.SaveKeyToBase64File(filePathBase64, CertificateFormat.PemX509);
				CliOutput.Default.WriteLine($"Generated {options.KeyAlgorithm.ToUpper()} key '{filePathPfx}'.");
			}
			finally {
				generator?.Dispose();
			}
		}
	}
}
