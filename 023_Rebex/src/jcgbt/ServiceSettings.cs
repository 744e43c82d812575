/*
 * Holds four public boolean options, two ncqmd mode values and one internal flag, each exposed
 * through a property that stores and returns its field unchanged with no validation; the internal
 * constructor sets the defaults.
 */
namespace jcgbt
{
    internal class ServiceSettings
    {
        private bool optionA;
        private bool optionB;
        private bool optionC;
        private bool optionD;
        private ncqmd modeA;
        private ncqmd modeB;
        /// <summary>
        /// Visible only inside the assembly and left unset by the constructor, so it reads false
        /// until assigned.
        /// </summary>
        private bool internalOption;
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
        public ncqmd ModeA
        {
            get { return modeA; }
            set { modeA = value; }
        }
        public ncqmd ModeB
        {
            get { return modeB; }
            set { modeB = value; }
        }
        internal bool InternalOption
        {
            get { return internalOption; }
            set { internalOption = value; }
        }
        /// <summary>
        /// OptionB and OptionC start true, while OptionA and OptionD keep the bool default false.
        /// </summary>
        internal ServiceSettings()
        {
            OptionB = true;
            OptionC = true;
            ModeA = ncqmd.kgqur;
            ModeB = ncqmd.udtgk;
        }
    }
}
