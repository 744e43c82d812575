/*
 * Holds a mutable set of switches: four public flags, two public espoq modes and one assembly-only
 * flag. Each is a plain field behind a property with no checks. The internal constructor is the
 * only place defaults are set.
 */
namespace nfynz
{
    internal class MailSettings
    {
        /// <summary>
        /// Stays false unless set, as does fourthOption, because the constructor leaves it at the
        /// language default.
        /// </summary>
        private bool firstOption;
        private bool secondOption;
        private bool thirdOption;
        private bool fourthOption;
        /// <summary>
        /// The constructor replaces both modes, so the enum's zero value does not survive
        /// construction.
        /// </summary>
        private espoq primaryMode;
        private espoq secondaryMode;
        private bool internalOption;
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
        public espoq PrimaryMode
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
        public espoq SecondaryMode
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
        /// Visible only within the assembly; it starts false.
        /// </summary>
        internal bool InternalOption
        {
            get
            {
                return internalOption;
            }
            set
            {
                internalOption = value;
            }
        }
        /// <summary>
        /// Assigns through the setters, which only store the value, so this matches writing the
        /// fields directly.
        /// </summary>
        internal MailSettings()
        {
            SecondOption = true;
            ThirdOption = true;
            PrimaryMode = espoq.amcvk;
            SecondaryMode = espoq.aayue;
        }
    }
}
