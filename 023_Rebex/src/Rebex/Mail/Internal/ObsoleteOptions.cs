/*
 * Holds a mutable set of option values, four public booleans, two asaeg modes and one internal
 * boolean, each read and written through a property with no checks or side effects.
 */
namespace Rebex.Mail.Internal{
    internal class ObsoleteOptions{
        private bool firstFlag;
        /// <summary>
        /// SecondFlag and ThirdFlag start true, while FirstFlag and FourthFlag start false.
        /// </summary>
        private bool secondFlag = true;
        private bool thirdFlag = true;
        private bool fourthFlag;

        /// <summary>
        /// The two modes start different: primary as qsipp, secondary as nukkk.
        /// </summary>
        private asaeg primaryMode = asaeg.qsipp;
        private asaeg secondaryMode = asaeg.nukkk;

        private bool internalFlag;

        /// <summary>
        /// Only code in the same assembly can create instances.
        /// </summary>
        internal ObsoleteOptions(){
        }

        public bool FirstFlag{
            get { return firstFlag; }
            set { firstFlag = value; }
        }

        public bool SecondFlag{
            get { return secondFlag; }
            set { secondFlag = value; }
        }

        public bool ThirdFlag{
            get { return thirdFlag; }
            set { thirdFlag = value; }
        }

        public bool FourthFlag{
            get { return fourthFlag; }
            set { fourthFlag = value; }
        }

        public asaeg PrimaryMode{
            get { return primaryMode; }
            set { primaryMode = value; }
        }

        public asaeg SecondaryMode{
            get { return secondaryMode; }
            set { secondaryMode = value; }
        }

        /// <summary>
        /// Unlike the other properties, only code in the same assembly can read or set this.
        /// </summary>
        internal bool InternalFlag{
            get { return internalFlag; }
            set { internalFlag = value; }
        }
    }
}
