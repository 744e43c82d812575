/*
 * Bundles one zdcwp, one dlbec and one vcasv with three boolean options, set once by the
 * constructor and then only read through public getters.
 */
namespace ypucw
{
    internal class ComponentOptions
    {
        /// <summary>
        /// Backing fields for the item properties; this class assigns them only through the
        /// constructor.
        /// </summary>
        private zdcwp firstItem;
        private dlbec secondItem;
        private vcasv thirdItem;
        /// <summary>
        /// Flag fields, filled in order from flag1, flag2 and flag3.
        /// </summary>
        private bool firstFlag;
        private bool secondFlag;
        private bool thirdFlag;

        /// <summary>
        /// Stores each argument as given with no null checks, so a null item is kept and surfaces
        /// only when a caller reads it.
        /// </summary>
        public ComponentOptions(zdcwp first, dlbec second, vcasv third, bool flag1, bool flag2, bool flag3)
        {
            FirstItem = first;
            SecondItem = second;
            ThirdItem = third;
            FirstFlag = flag1;
            SecondFlag = flag2;
            ThirdFlag = flag3;
        }

        public zdcwp FirstItem
        {
            get
            {
                return firstItem;
            }
            // The private setter lets outside code read but not replace the item after
            // construction.
            private set
            {
                firstItem = value;
            }
        }

        public dlbec SecondItem
        {
            get
            {
                return secondItem;
            }
            private set
            {
                secondItem = value;
            }
        }

        public vcasv ThirdItem
        {
            get
            {
                return thirdItem;
            }
            private set
            {
                thirdItem = value;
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
