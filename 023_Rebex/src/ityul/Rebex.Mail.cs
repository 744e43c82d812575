/*
 * Holds a set of processing options as plain fields behind get/set properties, with no validation
 * or dependency between them; the constructor fills in defaults that callers may overwrite
 * afterwards.
 */
namespace ityul {
    internal class MessageProcessingOptions {
        private bool firstFlag;
        private bool secondFlag;
        private bool thirdFlag;
        private bool fourthFlag;
        private mdjdx primaryMode;
        private mdjdx secondaryMode;
        /// <summary>
        /// Exposed only through an internal property, so code outside the assembly can neither read
        /// nor set it.
        /// </summary>
        private bool internalFlag;
        /// <summary>
        /// Every property reads and writes its backing field directly, so any value is stored
        /// exactly as given.
        /// </summary>
        public bool FirstFlag {
            get {
                return firstFlag;
            }
            set {
                firstFlag = value;
            }
        }
        public bool SecondFlag {
            get {
                return secondFlag;
            }
            set {
                secondFlag = value;
            }
        }
        public bool ThirdFlag {
            get {
                return thirdFlag;
            }
            set {
                thirdFlag = value;
            }
        }
        public bool FourthFlag {
            get {
                return fourthFlag;
            }
            set {
                fourthFlag = value;
            }
        }
        public mdjdx PrimaryMode {
            get {
                return primaryMode;
            }
            set {
                primaryMode = value;
            }
        }
        public mdjdx SecondaryMode {
            get {
                return secondaryMode;
            }
            set {
                secondaryMode = value;
            }
        }
        internal bool InternalFlag {
            get {
                return internalFlag;
            }
            set {
                internalFlag = value;
            }
        }
        /// <summary>
        /// The constructor is internal, so only this assembly can create instances. After
        /// construction, SecondFlag and ThirdFlag are true, FirstFlag, FourthFlag and InternalFlag
        /// keep the bool default false, and the two modes start at different mdjdx members.
        /// </summary>
        internal MessageProcessingOptions() {
            SecondFlag = true;
            ThirdFlag = true;
            PrimaryMode = mdjdx.tbgih;
            SecondaryMode = mdjdx.iivrc;
        }
    }
}
