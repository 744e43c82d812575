/*
 * Holds four public switches, two icjtf mode values and one internal switch as plain stored
 * properties with no validation; the internal constructor supplies the starting values, so a new
 * instance is usable without setting anything.
 */
namespace kjxap
{
    internal class ProcessingOptions
    {
        /// <summary>
        /// Left unset by the constructor, so it starts as false.
        /// </summary>
        private bool firstFlag;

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

        /// <summary>
        /// Starts as true because the constructor sets it through the property.
        /// </summary>
        private bool secondFlag;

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

        private bool thirdFlag;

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

        private bool fourthFlag;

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
        /// Both mode fields are replaced in the constructor; without that step they would hold the
        /// default value of icjtf.
        /// </summary>
        private icjtf primaryMode;

        public icjtf PrimaryMode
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

        private icjtf secondaryMode;

        public icjtf SecondaryMode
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

        private bool internalFlag;

        /// <summary>
        /// Reachable only from within the assembly and starts as false, unlike the public switches
        /// above.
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

        internal ProcessingOptions()
        {
            // Only SecondFlag and ThirdFlag are switched on here; FirstFlag, FourthFlag and
            // InternalFlag keep false.
            SecondFlag = true;
            ThirdFlag = true;
            PrimaryMode = icjtf.mscpq;
            SecondaryMode = icjtf.viwwl;
        }
    }
}
