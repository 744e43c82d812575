/*
 * Holds a plain, mutable set of five flags and two cqlvu modes, with no checks or side effects in
 * any accessor, so callers read and assign values directly.
 */
namespace ngdbf
{
    internal class PublicRegion
    {
        private bool firstOption;

        private bool secondOption;

        private bool thirdOption;

        private bool fourthOption;

        private cqlvu primaryMode;

        private cqlvu secondaryMode;

        private bool internalOption;

        /// <summary>
        /// Each property only reads or writes its own backing field, so a value stays as set until
        /// assigned again.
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

        public cqlvu PrimaryMode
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

        public cqlvu SecondaryMode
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
        /// Declared internal, but the class is internal too, so all seven properties are reachable
        /// only within the assembly.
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
        /// SecondOption and ThirdOption start true, while FirstOption, FourthOption and
        /// InternalOption keep the bool default of false.
        /// </summary>
        internal PublicRegion()
        {
            SecondOption = true;
            ThirdOption = true;
            PrimaryMode = cqlvu.jcrwi;
            SecondaryMode = cqlvu.ktibq;
        }
    }
}
