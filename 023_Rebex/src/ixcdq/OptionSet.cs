/*
 * Holds a mutable set of options: four public boolean flags, two values of type moimj and one
 * internally visible flag. Each is exposed through a plain property with no validation, so any
 * combination can be set after construction.
 */
namespace ixcdq {
    internal class OptionSet {
        /// <summary>
        /// Flags the constructor does not set (FirstFlag, FourthFlag and InternalFlag) start as
        /// false, the default for bool fields.
        /// </summary>
        private bool firstFlag;

        private bool secondFlag;

        private bool thirdFlag;

        private bool fourthFlag;

        private moimj firstMode;

        private moimj secondMode;

        private bool internalFlag;

        public bool FirstFlag {
            get {
                return this.firstFlag;
            }
            set {
                this.firstFlag = value;
            }
        }

        public bool SecondFlag {
            get {
                return this.secondFlag;
            }
            set {
                this.secondFlag = value;
            }
        }

        public bool ThirdFlag {
            get {
                return this.thirdFlag;
            }
            set {
                this.thirdFlag = value;
            }
        }

        public bool FourthFlag {
            get {
                return this.fourthFlag;
            }
            set {
                this.fourthFlag = value;
            }
        }

        public moimj FirstMode {
            get {
                return this.firstMode;
            }
            set {
                this.firstMode = value;
            }
        }

        public moimj SecondMode {
            get {
                return this.secondMode;
            }
            set {
                this.secondMode = value;
            }
        }

        /// <summary>
        /// Internal rather than public, so only code in the same assembly can read or change it.
        /// </summary>
        internal bool InternalFlag {
            get {
                return this.internalFlag;
            }
            set {
                this.internalFlag = value;
            }
        }

        /// <summary>
        /// Creates a new instance of the <see cref="OptionSet"/> class.
        /// </summary>
        internal OptionSet() {
            // SecondFlag and ThirdFlag are set to true here; the other flags keep false.
            this.SecondFlag = true;
            this.ThirdFlag = true;
            // Both modes get fixed starting values from moimj rather than its default value.
            this.FirstMode = moimj.ritml;
            this.SecondMode = moimj.jqmyr;
        }
    }
}
