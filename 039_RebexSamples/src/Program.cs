/*
 * Entry point that performs one encryption or decryption of a file, driven by the command line.
 * Main builds Arguments from the raw array, gives a FileEncryption the password and overwrite
 * flag, then calls EncryptFile or DecryptFile with the source and destination paths. Failures are
 * handled by type: argument errors print usage help and then the message, I/O and
 * invalid-operation errors print only their message, and any other exception is printed in full.
 */
using System;
using System.IO;
using Rebex.Security;
using tvxml;

namespace Rebex.Samples
{
    /// <summary>
    /// Represents the core implementation of the sample. Provides an entry point.
    /// </summary>
    internal class Program
    {
        #region Private Methods

        private static void Main(string[] args)
        {
            try
            {
                var arguments = new Arguments(args);

                // The password and overwrite flag are set on this instance before either file
                // call, which then works with that configured state.
                var fileEncryption = new FileEncryption();
                fileEncryption.SetPassword(arguments.Password);
                fileEncryption.OverwriteFiles = arguments.Overwrite;

                // Any operation other than Encrypt takes the decrypt branch.
                if (arguments.Operation == Operation.Encrypt)
                {
                    fileEncryption.EncryptFile(arguments.SourceFile, arguments.DestinationFile);
                    Console.WriteLine("File successfully encrypted.");
                }
                else
                {
                    fileEncryption.DecryptFile(arguments.SourceFile, arguments.DestinationFile);
                    Console.WriteLine("File successfully decrypted.");
                }
            }
            catch (SampleException exception)
            {
                // Help comes first, so the specific error is the last line on screen.
                ShowHelp();
                Console.WriteLine();
                Console.WriteLine("Error: {0}", exception.Message);
            }
            catch (IOException exception)
            {
                // Only the message is printed, without help, because the arguments were well
                // formed and the failure came from file handling.
                Console.WriteLine(exception.Message);
            }
            catch (InvalidOperationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                // For an unexpected type, the whole exception is written, including its type and
                // stack trace, not just the message.
                Console.WriteLine("Error: {0}", exception);
            }
        }

        private static void ShowHelp()
        {
            // The enum names are lowercased for the syntax line, while parsing accepts any casing.
            string encrypt = Operation.Encrypt.ToString().ToLower();
            string decrypt = Operation.Decrypt.ToString().ToLower();
            // The running application's name is used, so the help text matches how the program was
            // launched.
            string programName = AppDomain.CurrentDomain.FriendlyName;

            Console.WriteLine("=====================================================================");
            Console.WriteLine(" Rebex {0} - Encrypts or decrypts files", programName);
            Console.WriteLine("=====================================================================");
            Console.WriteLine();
            Console.WriteLine("The program is a sample for Rebex Security for .NET component.");
            Console.WriteLine("For more info, see http://www.rebex.net/security/");
            Console.WriteLine();
            Console.WriteLine("Syntax: {0} {1}|{2} <source file> <destination file> password [overwrite]",
                programName, encrypt, decrypt);
            Console.WriteLine("Example: {0} {1} C:\\file.txt C:\\file.enc secret-password overwrite",
                programName, encrypt);
            Console.WriteLine("Example: {0} {1} C:\\file.enc C:\\file.txt secret-password",
                programName, decrypt);
        }

        #endregion
    }
}
