/*
 * Holds four boolean switches, two rvoiq mode values and one flag visible only inside the
 * assembly, with starting values set by the constructor.
 */
namespace njybm
{
    internal class ProcessingOptions
    {
        private bool optionA;
        private bool optionB;
        private bool optionC;
        private bool optionD;
        private rvoiq primaryMode;
        private rvoiq secondaryMode;

        /// <summary>
        /// Reachable only through the internal InternalFlag property, so code outside the assembly
        /// cannot read or set it.
        /// </summary>
        private bool internalFlag;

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

        public rvoiq PrimaryMode
        {
            get { return primaryMode; }
            set { primaryMode = value; }
        }

        public rvoiq SecondaryMode
        {
            get { return secondaryMode; }
            set { secondaryMode = value; }
        }

        internal bool InternalFlag
        {
            get { return internalFlag; }
            set { internalFlag = value; }
        }
        /// <summary>
        /// Only code in the same assembly can create instances; OptionA, OptionD and InternalFlag
        /// keep the default false.
        /// </summary>
        internal ProcessingOptions()
        {
            OptionB = true;
            OptionC = true;

            // The property setters store any rvoiq value without checks.
            PrimaryMode = rvoiq.dakdc;
            SecondaryMode = rvoiq.xeecd;

        }
    }
}
