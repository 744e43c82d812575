/*
 * Holds a mutable set of mail settings: four boolean options, two modes of type ruxsz and an
 * assembly-only flag. Each property stores and returns its field with no checks, and the only
 * defaults come from the constructor.
 */
namespace MailCore
{
    internal class MailOptions
    {
        private bool optionA;
        private bool optionB;
        private bool optionC;
        private bool optionD;
        private ruxsz primaryMode;
        private ruxsz secondaryMode;
        /// <summary>
        /// Reachable only inside this assembly through InternalFlag, and it starts false because
        /// the constructor leaves it unset.
        /// </summary>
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
        public ruxsz PrimaryMode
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
        public ruxsz SecondaryMode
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
        /// Internal, so only code within this assembly can create instances. OptionA, OptionD and
        /// InternalFlag keep the default false, while OptionB and OptionC start true.
        /// </summary>
        internal MailOptions()
        {
            OptionB = true;
            OptionC = true;
            // The two modes start on different members, and callers can overwrite either one
            // through its property afterward.
            PrimaryMode = ruxsz.abxph;
            SecondaryMode = ruxsz.bhsxq;
        }
    }
}
