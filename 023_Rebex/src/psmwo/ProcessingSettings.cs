/*
 * Holds a mutable set of processing choices: four boolean flags, two vjkwm modes and one
 * assembly-only flag, with defaults set in the constructor.
 */
namespace psmwo {

    internal class ProcessingSettings {

        private bool firstOption;
        private bool secondOption;
        private bool thirdOption;
        private bool fourthOption;
        private vjkwm primaryMode;
        private vjkwm secondaryMode;
        private bool internalOption;

        public bool FirstOption { get { return firstOption; } set { firstOption = value; } }

        public bool SecondOption { get { return secondOption; } set { secondOption = value; } }

        public bool ThirdOption { get { return thirdOption; } set { thirdOption = value; } }

        public bool FourthOption { get { return fourthOption; } set { fourthOption = value; } }

        public vjkwm PrimaryMode { get { return primaryMode; } set { primaryMode = value; } }

        public vjkwm SecondaryMode { get { return secondaryMode; } set { secondaryMode = value; } }

        /// <summary>
        /// Unlike the other properties, this one is internal, so code outside the assembly can
        /// neither read nor set it.
        /// </summary>
        internal bool InternalOption { get { return internalOption; } set { internalOption = value; } }



        /// <summary>
        /// SecondOption and ThirdOption start true, while FirstOption, FourthOption and
        /// InternalOption keep the bool default of false; the two modes start at different vjkwm
        /// members.
        /// </summary>
        internal ProcessingSettings() {
            SecondOption = true;
            ThirdOption = true;
            PrimaryMode = vjkwm.ocduk;
            SecondaryMode = vjkwm.nwubh;
        }
    }	
}
