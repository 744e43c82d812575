/*
 * Holds a mutable set of settings: four boolean switches, two values of the jxeaq type, and one
 * flag visible only within the assembly. Each property reads or writes its backing field directly,
 * with no checks, so values can be changed in any order after construction.
 */
namespace zhvsz
{
    internal class MessageProcessingOptions
    {
        private bool firstOption;
        private bool secondOption;
        private bool thirdOption;
        private bool fourthOption;
        private jxeaq primaryMode;
        private jxeaq secondaryMode;
        /// <summary>
        /// The constructor never sets this, so it starts false, as the first and fourth switches
        /// do.
        /// </summary>
        private bool internalFlag;
        public bool FirstOption
        {
            get
            {
                return firstOption;
            }
            set
            {
                firstOption = value;
            }
        }
        public bool SecondOption
        {
            get
            {
                return secondOption;
            }
            set
            {
                secondOption = value;
            }
        }
        public bool ThirdOption
        {
            get
            {
                return thirdOption;
            }
            set
            {
                thirdOption = value;
            }
        }
        public bool FourthOption
        {
            get
            {
                return fourthOption;
            }
            set
            {
                fourthOption = value;
            }
        }
        public jxeaq PrimaryMode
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
        public jxeaq SecondaryMode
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
        /// Only code in the same assembly can create instances. Each one starts with the second and
        /// third switches on and the two modes set to their starting values.
        /// </summary>
        internal MessageProcessingOptions()
        {
            SecondOption = true;
            ThirdOption = true;
            // The two modes start from different jxeaq values, zayjh and qshxn, so they are not
            // one shared default.
            PrimaryMode = jxeaq.zayjh;
            SecondaryMode = jxeaq.qshxn;
        }
    }
}
