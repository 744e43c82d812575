/*
 * Holds a group of processing settings as plain mutable state: four public boolean flags, two
 * public values of type tudvi and one internal flag. Each is exposed through a property that reads
 * or writes its backing field with no checks or side effects. The constructor is internal, so
 * instances can only be created within this assembly, and it sets the starting values.
 */
namespace kqsdr
{
    internal class ProcessingOptions
    {
        private bool primaryFlag;

        private bool secondaryFlag;

        private bool tertiaryFlag;

        private bool quaternaryFlag;

        private tudvi primaryMode;

        private tudvi secondaryMode;

        private bool internalFlag;

        public bool PrimaryFlag
        {
            get
            {
                return primaryFlag;
            }
            set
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
            set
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
            set
            {
                tertiaryFlag = value;
            }
        }

        public bool QuaternaryFlag
        {
            get
            {
                return quaternaryFlag;
            }
            set
            {
                quaternaryFlag = value;
            }
        }

        public tudvi PrimaryMode
        {
            get
            {
                return primaryMode;
            }
            set
            {
                primaryMode = value;
            }
        }

        public tudvi SecondaryMode
        {
            get
            {
                return secondaryMode;
            }
            set
            {
                secondaryMode = value;
            }
        }

        /// <summary>
        /// Unlike the six other properties, this one is visible only within the assembly.
        /// </summary>
        internal bool InternalFlag
        {
            get
            {
                return internalFlag;
            }
            set
            {
                internalFlag = value;
            }
        }

        /// <summary>
        /// PrimaryFlag, QuaternaryFlag and InternalFlag are not assigned here, so they keep the
        /// bool default of false until set.
        /// </summary>
        internal ProcessingOptions()
            : base()
        {
            SecondaryFlag = true;
            TertiaryFlag = true;
            PrimaryMode = tudvi.zoipk;
            SecondaryMode = tudvi.dtojq;
        }
    }
}
