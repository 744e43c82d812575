/*
 * Holds a mutable set of processing switches and two nnkui mode values that callers read and
 * change through plain properties.
 */
namespace lagni
{
    internal class ProcessingOptions
    {
        private bool optionA;
        private bool optionC;
        private bool optionB;
        private nnkui primaryMode;
        private nnkui secondaryMode;
        private bool optionD;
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
        public nnkui PrimaryMode
        {
            get { return primaryMode; }
            set { primaryMode = value; }
        }
        public nnkui SecondaryMode
        {
            get { return secondaryMode; }
            set { secondaryMode = value; }
        }

        /// <summary>
        /// A new instance starts with OptionB and OptionC on; OptionA, OptionD and InternalFlag
        /// stay false because their fields keep the bool default.
        /// </summary>
        internal ProcessingOptions()
        {
            OptionB = true;
            OptionC = true;
            PrimaryMode = nnkui.xdrjp;
            SecondaryMode = nnkui.syvvg;
        }

        /// <summary>
        /// Unlike the public switches, only code inside the assembly can read or set this one.
        /// </summary>
        internal bool InternalFlag
        {
            get { return internalFlag; }
            set { internalFlag = value; }
        }
    }
}
