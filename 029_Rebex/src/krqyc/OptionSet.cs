/*
 * Holds six values fixed at construction: one each of the types becic, dqaop and kvsic, plus three
 * flags. The constructor routes every argument through a private setter, and no other member
 * writes the fields, so callers read the same values for the object's whole life.
 */
namespace krqyc
{
    internal class OptionSet
    {
        /// <summary>
        /// Backing field for First; each field below backs the property of matching name.
        /// </summary>
        private becic first;

        private dqaop second;

        private kvsic third;

        private bool firstFlag;

        private bool secondFlag;

        private bool thirdFlag;

        /// <summary>
        /// No argument is checked, so a null for any of the three object parameters is stored as is
        /// and later returned by its getter.
        /// </summary>
        public OptionSet(becic firstValue, dqaop secondValue, kvsic thirdValue, bool firstFlagValue, bool secondFlagValue, bool thirdFlagValue)
        {
            First = firstValue;
            Second = secondValue;
            Third = thirdValue;
            FirstFlag = firstFlagValue;
            SecondFlag = secondFlagValue;
            ThirdFlag = thirdFlagValue;
        }

        public becic First
        {
            get
            {
                return first;
            }
            // Private so only the constructor can assign it, as with every other setter here.
            private set
            {
                first = value;
            }
        }

        public dqaop Second
        {
            get
            {
                return second;
            }
            private set
            {
                second = value;
            }
        }

        public kvsic Third
        {
            get
            {
                return third;
            }
            private set
            {
                third = value;
            }
        }

        public bool FirstFlag
        {
            get
            {
                return firstFlag;
            }
            private set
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
            private set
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
            private set
            {
                thirdFlag = value;
            }
        }
    }
}
