/*
 * Holds mutable options for key generation: four public boolean flags, one internal flag and two
 * tuqft levels, one for the key and one for its subkey. Each property reads or writes a plain
 * backing field without any checks. The constructor is internal, so only code in the same assembly
 * can create instances.
 */
namespace siisi
{
    class KeyGenerationSettings
    {
        bool firstFlag;
        public bool FirstFlag
        {
            get
            {
                return firstFlag;
            }
            set
            {
                firstFlag = value;
            }
        }
        bool secondFlag;
        public bool SecondFlag
        {
            get
            {
                return secondFlag;
            }
            set
            {
                secondFlag = value;
            }
        }
        bool thirdFlag;
        public bool ThirdFlag
        {
            get
            {
                return thirdFlag;
            }
            set
            {
                thirdFlag = value;
            }
        }
        bool fourthFlag;
        public bool FourthFlag
        {
            get
            {
                return fourthFlag;
            }
            set
            {
                fourthFlag = value;
            }
        }
        /// <summary>
        /// The setters store any tuqft value as given, and the two levels are kept independently of
        /// each other.
        /// </summary>
        tuqft keyLevel;
        public tuqft KeyLevel
        {
            get
            {
                return keyLevel;
            }
            set
            {
                keyLevel = value;
            }
        }
        tuqft subkeyLevel;
        public tuqft SubkeyLevel
        {
            get
            {
                return subkeyLevel;
            }
            set
            {
                subkeyLevel = value;
            }
        }
        bool internalFlag;
        /// <summary>
        /// Only code inside the assembly can read or set this flag, and the constructor leaves it
        /// false.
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
        /// Sets the defaults: SecondFlag and ThirdFlag are true, while FirstFlag, FourthFlag and
        /// InternalFlag keep the bool default of false. KeyLevel and SubkeyLevel start at different
        /// tuqft members.
        /// </summary>
        internal KeyGenerationSettings()
        {
            SecondFlag = true;
            ThirdFlag = true;
            KeyLevel = tuqft.pxyzb;
            SubkeyLevel = tuqft.fcojk;
        }
    }
}
