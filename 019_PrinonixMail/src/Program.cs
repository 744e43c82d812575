/*
 * Converts one mail file to MIME and writes it to another path, returning exit code 0, 1 or 2.
 * Main sets the component licence key, then TryParseArguments fills the three static fields, which
 * Run reads, so that call order is required. Run decodes each path argument from Base64 UTF-8,
 * derives a target path when none is given, and passes both to ConvertSingleFile, which loads and
 * saves through MailMessage.
 */
using System;
using System.Text;

using Rebex;
using Rebex.Mail;

namespace Prinonix.Mail
{
    // the component licence (038), named here inside the namespace: a global namespace Licensing stands in the build
    using Licensing = przdo.ktwvl;

    class Program
    {
        /// <summary>
        /// Set only by TryParseArguments, which always assigns MailFormat.Mime.
        /// </summary>
        private static MailFormat eTargetFormat;
        /// <summary>
        /// After parsing, these hold the raw Base64 arguments; Run overwrites each with its decoded
        /// text when that text is non-empty, and the target is "" when only one argument was
        /// passed.
        /// </summary>
        private static string sSourcePath;
        private static string sTargetPath;

        /// <summary>
        /// Program entry point.
        /// </summary>
        /// <param name="args">Command line arguments.</param>
        [STAThread]
        static int Main(string[] args)
        {
            Licensing.Key = "YOUR-REBEX-LICENSE-KEY";

            try
            {
                if (TryParseArguments(args))
                {
                    return Run();
                }
                else
                {
                    ShowHelp();
                    return 1;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Unhandled exception:");
                Console.WriteLine(e.ToString());
                // Also reached when an argument is not valid Base64, because
                // Convert.FromBase64String throws FormatException outside Run's try block.
                return 2;
            }
        }

        /// <summary>
        /// Performs the conversion.
        /// </summary>
        private static int Run()
        {
            byte[] arrByte;
            string tempPath;
            int exitCode;

            // An empty argument decodes to an empty array, so the path stays "" and the check
            // below returns 1.
            arrByte = Convert.FromBase64String(sSourcePath);
            tempPath = Encoding.UTF8.GetString(arrByte);
            if (tempPath.Length > 0)
                sSourcePath = tempPath;

            if (sSourcePath.Length == 0)
            {
                Console.WriteLine("Source path does not exist.");
                return 1;
            }

            Console.WriteLine("Source path: {0}", sSourcePath);

            // An empty target means only the source was given, so the else branch derives the
            // target from the source.
            if (sTargetPath.Length > 0)
            {
                arrByte = Convert.FromBase64String(sTargetPath);
                tempPath = Encoding.UTF8.GetString(arrByte);
                if (tempPath.Length > 0)
                    sTargetPath = tempPath;

                if (sTargetPath.Length == 0)
                {
                    Console.WriteLine("Target path does not exist.");
                    return 1;
                }
            }
            else
            { 
                // Drops the last four characters, taken as a dot and a three-letter extension:
                // "C:\in\mail.msg" becomes "C:\in\mail", then ".eml" is appended.
                int iLength = sSourcePath.Length - 4;
                sTargetPath = sSourcePath.Substring(0, iLength) + ".eml";
            }


            Console.WriteLine("Target path: {0}", sTargetPath);

            exitCode = 0;
            try
            {
                ConvertSingleFile(sSourcePath, eTargetFormat, sTargetPath);
            }
            catch (MailException e1)
            {
                // Component mail errors print only their message, while any other exception below
                // prints in full; both give exit code 2.
                Console.WriteLine("Conversion failed #1:");
                Console.WriteLine(e1.Message);
                exitCode = 2;
            }
            catch (Exception e)
            {
                Console.WriteLine("Conversion failed #2:");
                Console.WriteLine(e.ToString());
                exitCode = 2;
            }


            return exitCode;
        }

        /// <summary>
        /// Displays application help.
        /// </summary>
        static void ShowHelp()
        {
            string appName = AppDomain.CurrentDomain.FriendlyName;
            Console.WriteLine("=====================================================================");
            Console.WriteLine(" {0} ", appName);
            Console.WriteLine("=====================================================================");
            Console.WriteLine();
            Console.WriteLine("Converts MSG file to EML.");
            Console.WriteLine();
            Console.WriteLine("Syntax:");
            Console.WriteLine(" Msg2Eml.exe <input path> <output path>");
            Console.WriteLine();
            Console.WriteLine("Example:");
            Console.WriteLine(" Msg2Eml.exe to-msg C:\\input\\mail.msg C:\\output\\mail.eml");
            Console.WriteLine();
            Console.WriteLine("Exit codes:");
            Console.WriteLine(" 0 - Successfully converted.");
            Console.WriteLine(" 1 - Conversion did not started (bad arguments).");
            Console.WriteLine(" 2 - An error occurred during conversion.");
        }

        /// <summary>
        /// Converts a single file.
        /// </summary>
        /// <param name="sourcePath">Source file path.</param>
        /// <param name="format">Target file format.</param>
        /// <param name="targetPath">Target file path.</param>
        static void ConvertSingleFile(string sourcePath, MailFormat format, string targetPath)
        {
            Console.Write("  {0} -> {1} ... ", sourcePath, targetPath);

            // Load reads the source file and Save writes it to the target in the given format.
            var message = new MailMessage();
            message.Load(sourcePath);
            message.Save(targetPath, format);

            Console.WriteLine("done.");
        }

        /// <summary>
        /// Tries to parse application commandline.
        /// </summary>
        /// <param name="args">Parameters of command line.</param>
        /// <returns>Whether passed arguments are valid.</returns>
        static bool TryParseArguments(string[] args)
        {
            // No arguments leads to help and exit code 1; the second argument is optional, and any
            // after it are ignored.
            if (args == null || args.Length == 0)
            {
                return false;
            }
     
            sSourcePath = args[0];
            if (args.Length > 1)
            {
                sTargetPath = args[1];
            }
            else
            {
                sTargetPath = "";
            }
            eTargetFormat =  MailFormat.Mime;

            return true;
        }

    }
}
