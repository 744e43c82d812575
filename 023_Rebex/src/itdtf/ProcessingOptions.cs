/*
 * Holds a mutable set of processing settings: four boolean options, an internal flag and two brzyg
 * modes, each behind a plain get/set property without validation, with defaults set by the
 * constructor.
 */
namespace itdtf
{
    internal class ProcessingOptions
    {
        private bool optionA;

        private bool optionB;

        private bool optionC;

        private bool optionD;

        private brzyg primaryMode;

        private brzyg secondaryMode;

        private bool internalFlag;

        public bool OptionA
        {
            get
            {
                return optionA;
            }
            set
            {
                optionA = value;
            }
        }

        public bool OptionB
        {
            get
            {
                return optionB;
            }
            set
            {
                optionB = value;
            }
        }

        public bool OptionC
        {
            get
            {
                return optionC;
            }
            set
            {
                optionC = value;
            }
        }

        public bool OptionD
        {
            get
            {
                return optionD;
            }
            set
            {
                optionD = value;
            }
        }

        /// <summary>
        /// The setter stores any brzyg value as given, with no check against SecondaryMode.
        /// </summary>
        public brzyg PrimaryMode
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

        public brzyg SecondaryMode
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
        /// Unlike the other properties this one is internal, so only code in the same assembly can
        /// read or change it.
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
        /// OptionB and OptionC start true, while OptionA, OptionD and InternalFlag keep the bool
        /// default of false; PrimaryMode starts as jgzrm and SecondaryMode as foxai.
        /// </summary>
        internal ProcessingOptions()
        {
            OptionB = true;
            OptionC = true;
            PrimaryMode = brzyg.jgzrm;
            SecondaryMode = brzyg.foxai;
        }
    }
}
