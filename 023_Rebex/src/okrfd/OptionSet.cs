/*
 * Holds a set of settings: four public flags, one internal flag and two alemt modes, each read and
 * written through a plain property with no checks or side effects. Callers construct it, adjust
 * whichever values they need, and then read them back.
 */
#pragma warning disable 1591

namespace okrfd
{
    internal class OptionSet
    {
        /// <summary>
        /// The property setters store every incoming value as given, so no flag combination is
        /// rejected.
        /// </summary>
        private bool firstOption;
        private bool secondOption;
        private bool thirdOption;
        private bool fourthOption;
        private alemt primaryMode;
        private alemt secondaryMode;
        private bool internalOption;

        public bool FirstOption
        {
            get { return firstOption; }
            set { firstOption = value; }
        }

        public bool SecondOption
        {
            get { return secondOption; }
            set { secondOption = value; }
        }

        public bool ThirdOption
        {
            get { return thirdOption; }
            set { thirdOption = value; }
        }

        public bool FourthOption
        {
            get { return fourthOption; }
            set { fourthOption = value; }
        }

        public alemt PrimaryMode
        {
            get { return primaryMode; }
            set { primaryMode = value; }
        }

        public alemt SecondaryMode
        {
            get { return secondaryMode; }
            set { secondaryMode = value; }
        }

        internal bool InternalOption
        {
            get { return internalOption; }
            set { internalOption = value; }
        }

        /// <summary>
        /// SecondOption and ThirdOption start true, while the other three flags keep the bool
        /// default of false.
        /// </summary>
        internal OptionSet()
        {
            SecondOption = true;
            ThirdOption = true;
            // The two modes start at different alemt values.
            PrimaryMode = alemt.stuow;
            SecondaryMode = alemt.imuyw;
        }
    }
}
