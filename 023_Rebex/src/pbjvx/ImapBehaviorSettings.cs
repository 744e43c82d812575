/*
 * Holds five bool flags and two vlfgc mode values, each behind a plain property with no validation
 * or side effects, so whatever is set is read back unchanged.
 */
namespace pbjvx
{
    internal class ImapBehaviorSettings
    {
        private bool optionA;
        private bool optionB;
        private bool internalOption;
        private bool optionC;
        private bool optionD;
        private vlfgc primaryMode;
        private vlfgc secondaryMode;

        /// <summary>
        /// Sets defaults through the properties: OptionB and OptionC start true, PrimaryMode starts
        /// as vlfgc.rvmxx and SecondaryMode as vlfgc.zabcr, while OptionA, OptionD and
        /// InternalOption keep the bool default of false.
        /// </summary>
        internal ImapBehaviorSettings()
        {
            this.OptionB = true;
            this.OptionC = true;
            this.PrimaryMode = vlfgc.rvmxx;
            this.SecondaryMode = vlfgc.zabcr;
        }

        public bool OptionA
        {
            get
            {
                return this.optionA;
            }
            set
            {
                this.optionA = value;
            }
        }

        public bool OptionB
        {
            get
            {
                return this.optionB;
            }
            set
            {
                this.optionB = value;
            }
        }

        public bool OptionC
        {
            get
            {
                return this.optionC;
            }
            set
            {
                this.optionC = value;
            }
        }

        public bool OptionD
        {
            get
            {
                return this.optionD;
            }
            set
            {
                this.optionD = value;
            }
        }

        /// <summary>
        /// The setter accepts any vlfgc value, and nothing here ties PrimaryMode to SecondaryMode.
        /// </summary>
        public vlfgc PrimaryMode
        {
            get
            {
                return this.primaryMode;
            }
            set
            {
                this.primaryMode = value;
            }
        }

        public vlfgc SecondaryMode
        {
            get
            {
                return this.secondaryMode;
            }
            set
            {
                this.secondaryMode = value;
            }
        }

        /// <summary>
        /// Unlike the other flags, this one is internal, so only code in the same assembly can read
        /// or set it; the constructor leaves it false.
        /// </summary>
        internal bool InternalOption
        {
            get
            {
                return this.internalOption;
            }
            set
            {
                this.internalOption = value;
            }
        }
    }
}
