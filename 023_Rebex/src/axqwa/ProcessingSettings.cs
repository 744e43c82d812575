/*
 * Holds four public on/off flags, two reyvn mode values and one assembly-only flag as plain
 * get/set properties. Only code in the same assembly can create an instance, and the constructor
 * sets the starting values.
 */
namespace axqwa
{
    class ProcessingSettings
    {
        bool firstOption;
        public bool FirstOption
        {
            get { return firstOption; }
            set { firstOption = value; }
        }
        bool secondOption;
        public bool SecondOption
        {
            get { return secondOption; }
            set { secondOption = value; }
        }
        bool thirdOption;
        public bool ThirdOption
        {
            get { return thirdOption; }
            set { thirdOption = value; }
        }
        bool fourthOption;
        public bool FourthOption
        {
            get { return fourthOption; }
            set { fourthOption = value; }
        }
        private reyvn primaryMode;
        public reyvn PrimaryMode
        {
            get { return primaryMode; }
            set { primaryMode = value; }
        }
        private reyvn secondaryMode;
        public reyvn SecondaryMode
        {
            get { return secondaryMode; }
            set { secondaryMode = value; }
        }
        /// <summary>
        /// Unlike the other flags, this one can be read and set only from within the same assembly.
        /// </summary>
        bool internalOption;
        internal bool InternalOption
        {
            get { return internalOption; }
            set { internalOption = value; }
        }
        /// <summary>
        /// Second and third options start true and the modes start at xtuzr and ktbrb, while the
        /// first, fourth and internal options keep the bool default of false.
        /// </summary>
        internal ProcessingSettings()
        {
            SecondOption = true;
            ThirdOption = true;
            PrimaryMode = reyvn.xtuzr;
            SecondaryMode = reyvn.ktbrb;
        }
    }
}
