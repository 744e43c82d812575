/*
 * A mutable set of processing settings (four switches, two loetr modes and one assembly-only flag)
 * whose defaults are set by the constructor and then changed freely through plain properties.
 */
namespace hfpbg
{
    internal class ProcessingOptions
    {
        private bool firstOption;

        private bool secondOption;

        private bool thirdOption;

        private bool fourthOption;

        private loetr primaryMode;

        private loetr secondaryMode;

        /// <summary>
        /// Reachable only through an internal property, so unlike the six public settings it is
        /// hidden from code outside this assembly.
        /// </summary>
        private bool internalFlag;

        /// <summary>
        /// Each property just reads or writes its field, with no validation or change notification,
        /// so any value is accepted at any time.
        /// </summary>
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

        public loetr PrimaryMode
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

        public loetr SecondaryMode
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
        /// The internal constructor means only this assembly can create instances, and every new
        /// instance starts with these defaults.
        /// </summary>
        internal ProcessingOptions()
        {
            // FirstOption, FourthOption and InternalFlag are not set here, so they keep the bool
            // default of false.
            SecondOption = true;
            ThirdOption = true;
            PrimaryMode = loetr.fttpm;
            SecondaryMode = loetr.bkmra;
        }
    }
}
