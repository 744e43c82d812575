/*
 * Generates a self-signed certificate from command-line options and writes it to two files that
 * share one base path, one ending in ".crt" and one in ".key". The generator is built from the
 * options first and is disposed after both files are saved. Unless overwriting is allowed, an
 * existing output file stops the command before anything is written.
 */
using System.IO;
using Rebex.SftpServer.AdminWeb.Business;

namespace Rebex.SftpServer.AdminWeb.Cli
{
    /// <summary>Command-line command for self-signed certificate generation.</summary>
    public static class CertGenCliCommand
    {
        public static void GenerateCertificates(CertGenCliOptions options)
        {
            // A relative name resolves against the current directory, so "server" becomes
            // "<current dir>/server.crt" and "<current dir>/server.key".
            string path = Path.GetFullPath(options.FileName);
            string str1 = path + ".crt";
            string str2 = path + ".key";
            using (CertificateGenerator certificateGenerator = CertGenHelper.CreateCertificateGenerator(options.Subject, options.KeyAlgorithm, options.KeySize, options.Hash, options.Months, options.AlternativeHostnames))
            {
                if (!options.Overwrite)
                {
                    // The .crt path is checked first, so when both files exist the error names the
                    // .crt file.
                    string str3 = System.IO.File.Exists(str1) ? str1 : (System.IO.File.Exists(str2) ? str2 : (string) null);
                    if (str3 != null)
                        throw Exceptions.FileAlreadyExists("The output file " + str3 + " already exists. To overwrite the file, use the --" + "overwrite" + " option.");
                }
                // The .crt file is written in PFX format protected by the given password, and the
                // .key file's private key under the same password.
                certificateGenerator.SaveCertificate(str1, StoreType.Pfx, options.Password);
                // The private key goes out in PEM form, even though the certificate is saved as
                // PFX.
                certificateGenerator.SavePrivateKey(str2, StoreType.Pem, options.Password);
                CliLog.Default.WriteInfo("Generated " + options.KeyAlgorithm.ToUpper() + " certificate stored in: " + str1);
            }
        }
    }
}
