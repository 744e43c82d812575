/*
 * Holds mutable processing settings: four public boolean switches, two raptt modes and one
 * assembly-only flag, each a plain field behind an unvalidated get/set property.
 */
namespace xdati
{
    internal class ProcessingOptions
    {
        // Fields
        private bool optionA;
        private bool optionB;
        private bool optionC;
        private bool optionD;
        private raptt primaryMode;
        private raptt secondaryMode;
        private bool internalFlag;

        // Methods
        internal ProcessingOptions()
        {
            // Defaults are assigned through the properties: OptionB and OptionC start true, while
            // OptionA, OptionD and InternalFlag keep the bool default of false.
            OptionB = true;
            OptionC = true;
            // The two modes start with different raptt values.
            PrimaryMode = raptt.ylpil;
            SecondaryMode = raptt.uuwry;
        }

        // Properties
        public bool OptionA
        {
            get { return optionA; }
            set { optionA = value; }
        }

        public bool OptionB
        {
            get { return optionB; }
            set { optionB = value; }
        }

        public bool OptionC
        {
            get { return optionC; }
            set { optionC = value; }
        }

        public bool OptionD
        {
            get { return optionD; }
            set { optionD = value; }
        }

        public raptt PrimaryMode
        {
            get { return primaryMode; }
            set { primaryMode = value; }
        }

        public raptt SecondaryMode
        {
            get { return secondaryMode; }
            set { secondaryMode = value; }
        }

        /// <summary>
        /// Unlike the other properties this one is internal, so code outside the assembly cannot
        /// read or set it.
        /// </summary>
        internal bool InternalFlag
        {
            get { return internalFlag; }
            set { internalFlag = value; }
        }
    }
}
