/*
 * Turns a command-line array of four or five strings into read-only values: an operation, source
 * and destination paths, a password and an optional overwrite flag. Every validation failure is
 * thrown as SampleException, which the caller treats as a usage error and answers with help text.
 */
using System;

namespace Rebex.Samples
{
    public class Arguments
    {
        private const string OverwriteOption = "overwrite";

        private Operation _operation;
        private string _sourceFile;
        private string _destinationFile;
        private string _password;
        private bool _overwrite;

        public Operation Operation
        {
            get { return _operation; }
            private set { _operation = value; }
        }

        public string SourceFile
        {
            get { return _sourceFile; }
            private set { _sourceFile = value; }
        }

        public string DestinationFile
        {
            get { return _destinationFile; }
            private set { _destinationFile = value; }
        }

        public string Password
        {
            get { return _password; }
            private set { _password = value; }
        }

        public bool Overwrite
        {
            get { return _overwrite; }
            private set { _overwrite = value; }
        }

        public Arguments(string[] args)
        {
            // The expected shape is operation, source, destination and password, then optionally
            // the overwrite word, so three or six items fail here before anything is parsed.
            if (args.Length < 4 || args.Length > 5)
            {
                throw new SampleException("Invalid number of arguments.");
            }

            try
            {
                // Parsing ignores case, so "encrypt" and "DECRYPT" both match; an unknown name
                // throws ArgumentException, which is rethrown as SampleException so the user also
                // sees help.
                Operation = (Operation)Enum.Parse(typeof(Operation), args[0], true);
            }
            catch (ArgumentException)
            {
                throw new SampleException(
                    string.Format("Unknown operation specified: {0}", args[0]));
            }

            SourceFile = args[1];
            DestinationFile = args[2];
            Password = args[3];

            if (args.Length == 5)
            {
                // Overwrite stays false when there is no fifth item, and a fifth item other than
                // the overwrite word in any casing is rejected rather than ignored.
                if (args[4].Equals(OverwriteOption, StringComparison.OrdinalIgnoreCase))
                {
                    Overwrite = true;
                }
                else
                {
                    throw new SampleException(
                        string.Format("Unknown option specified: {0}", args[4]));
                }
            }
        }
    }
}
