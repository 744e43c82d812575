/*
 * Holds a set of processing settings: four public boolean flags, two eldla modes and one flag
 * visible only inside the assembly, all stored in plain fields with no validation.
 */
using rpolm;

namespace rpolm
{
    internal class ProcessingOptions
    {
        private bool firstFlag;

        private bool secondFlag;

        private bool thirdFlag;

        private bool fourthFlag;

        private eldla primaryMode;

        private eldla secondaryMode;

        private bool internalFlag;

        public bool FirstFlag
        {
            get { return firstFlag; }
            set { firstFlag = value; }
        }

        public bool SecondFlag
        {
            get { return secondFlag; }
            set { secondFlag = value; }
        }

        public bool ThirdFlag
        {
            get { return thirdFlag; }
            set { thirdFlag = value; }
        }

        public bool FourthFlag
        {
            get { return fourthFlag; }
            set { fourthFlag = value; }
        }

        public eldla PrimaryMode
        {
            get { return primaryMode; }
            set { primaryMode = value; }
        }

        public eldla SecondaryMode
        {
            get { return secondaryMode; }
            set { secondaryMode = value; }
        }

        /// <summary>
        /// Declared internal, so code outside the assembly can neither read nor change this flag.
        /// </summary>
        internal bool InternalFlag
        {
            get { return internalFlag; }
            set { internalFlag = value; }
        }

        /// <summary>
        /// Only code in this assembly can construct options. FirstFlag, FourthFlag and InternalFlag
        /// keep their false default, while SecondFlag and ThirdFlag start true and the modes start
        /// as huurl and jectg.
        /// </summary>
        internal ProcessingOptions()
        {
            SecondFlag = true;
            ThirdFlag = true;
            PrimaryMode = eldla.huurl;
            SecondaryMode = eldla.jectg;
        }
    }
}
