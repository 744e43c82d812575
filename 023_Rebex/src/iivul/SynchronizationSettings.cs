/*
 * Holds one mutable set of synchronization options: four public boolean flags, two boser mode
 * values and one assembly-only flag. Each property only reads or writes its backing field, with no
 * validation, so any assigned value is stored as given and read back unchanged.
 */
namespace iivul
{
    internal class SynchronizationSettings
    {
        private bool firstFlag;

        private bool secondFlag;

        private bool thirdFlag;

        private bool fourthFlag;

        private boser firstMode;

        private boser secondMode;

        private bool internalFlag;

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

        public boser FirstMode
        {
            get
            {
                return firstMode;
            }

            set
            {
                firstMode = value;
            }
        }

        public boser SecondMode
        {
            get
            {
                return secondMode;
            }

            set 
            {
                secondMode = value;
            }
        }

        /// <summary>
        /// Unlike the other properties, this one is internal, so only code in the same assembly can
        /// read or change it.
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
        /// The constructor is internal as well, so instances are created only within the assembly.
        /// FirstFlag, FourthFlag and InternalFlag are not set here and keep the bool default of
        /// false.
        /// </summary>
        internal SynchronizationSettings()
        {
            SecondFlag = true;

            ThirdFlag = true;

            // Both modes get explicit starting values from boser here, after the two flags above
            // are set to true.
            FirstMode = boser.srsft;

            SecondMode = boser.fgagb;
        }
    }
}
