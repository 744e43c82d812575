/*
 * Holds mail-processing settings as plain read/write flags and two modes. New instances start with
 * validation and normalization on, strict and preserve off, and the primary and secondary modes
 * set to Default and Alternate.
 */
namespace Rebex.Mail.Internal
{
    internal class ProcessingOptions
    {
        #region Fields

        private bool strict = false;
        private bool validate = true;
        private bool normalize = true;
        private bool preserve = false;
        private ProcessingMode primaryMode;
        private ProcessingMode secondaryMode;
        private bool isReadOnly = false;

        public bool Strict { get { return strict; } set { strict = value; } }
        public bool Validate { get { return validate; } set { validate = value; } }
        public bool Normalize { get { return normalize; } set { normalize = value; } }
        public bool Preserve { get { return preserve; } set { preserve = value; } }
        public ProcessingMode PrimaryMode { get { return primaryMode; } set { primaryMode = value; } }
        public ProcessingMode SecondaryMode { get { return secondaryMode; } set { secondaryMode = value; } }
        internal bool IsReadOnly { get { return isReadOnly; } set { isReadOnly = value; } }

        #endregion

        #region Ctors

        /// <summary>
        /// Internal, so only code in this assembly can create instances. The two mode fields have
        /// no initializers, so until this body runs they hold the enum's zero value.
        /// </summary>
        internal ProcessingOptions()
        {
            Validate = true;
            Normalize = true;
            PrimaryMode = ProcessingMode.Default;
            SecondaryMode = ProcessingMode.Alternate;
        }

        #endregion
    }
}
