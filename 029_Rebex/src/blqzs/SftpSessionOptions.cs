/*
 * Bundles six values supplied together at construction into one object: a mode, a source, a
 * version and three boolean flags. Every property has a private setter, and the constructor is the
 * only code shown that assigns them, so values stay as constructed unless code inside this class
 * changes them.
 */
namespace blqzs
{
    internal class SftpSessionOptions
    {
        /// <summary>
        /// Copies each argument unchanged into its matching property; nothing is validated or
        /// defaulted, so callers must pass every value they want kept.
        /// </summary>
        public SftpSessionOptions(znama mode, jpxov source, ptjkl version, bool primaryFlag, bool secondaryFlag, bool tertiaryFlag)
        {
            Mode = mode;
            Source = source;
            Version = version;
            PrimaryFlag = primaryFlag;
            SecondaryFlag = secondaryFlag;
            TertiaryFlag = tertiaryFlag;
        }

        /// <summary>
        /// Each property follows the same pattern: a public getter and a private setter over its
        /// own backing field.
        /// </summary>
        public znama Mode
        {
            get
            {
                return mode;
            }
            private set
            {
                mode = value;
            }
        }

        public jpxov Source
        {
            get
            {
                return source;
            }
            private set
            {
                source = value;
            }
        }

        public ptjkl Version
        {
            get
            {
                return version;
            }
            private set
            {
                version = value;
            }
        }

        public bool PrimaryFlag
        {
            get
            {
                return primaryFlag;
            }
            private set
            {
                primaryFlag = value;
            }
        }

        public bool SecondaryFlag
        {
            get
            {
                return secondaryFlag;
            }
            private set
            {
                secondaryFlag = value;
            }
        }

        public bool TertiaryFlag
        {
            get
            {
                return tertiaryFlag;
            }
            private set
            {
                tertiaryFlag = value;
            }
        }

        /// <summary>
        /// Backing fields, written only through the property setters.
        /// </summary>
        private znama mode;
        private jpxov source;
        private ptjkl version;
        private bool primaryFlag;
        private bool secondaryFlag;
        private bool tertiaryFlag;
    }
}
