/*
 * Holds message settings as a mutable bag: four boolean switches, two philp values and an
 * assembly-internal flag, each read and written through a plain property with no checks. Instances
 * are created only inside the assembly, and the constructor supplies every non-default starting
 * value.
 */
namespace pgdhn {
    class MessageOptions {
        private bool flagA;

        private bool flagB;

        private bool flagC;

        private bool flagD;

        /// <summary>
        /// The constructor assigns both modes, so the type's default value never survives
        /// construction.
        /// </summary>
        private philp primaryMode;

        private philp secondaryMode;

        private bool internalFlag;

        public bool FlagA {
            get {
                return this.flagA;
            }
            set {
                this.flagA = value;
            }
        }

        public bool FlagB {
            get {
                return this.flagB;
            }
            set {
                this.flagB = value;
            }
        }

        public bool FlagC {
            get {
                return this.flagC;
            }
            set {
                this.flagC = value;
            }
        }

        public bool FlagD {
            get {
                return this.flagD;
            }
            set {
                this.flagD = value;
            }
        }

        public philp PrimaryMode {
            get {
                return this.primaryMode;
            }
            set {
                this.primaryMode = value;
            }
        }

        public philp SecondaryMode {
            get {
                return this.secondaryMode;
            }
            set {
                this.secondaryMode = value;
            }
        }

        /// <summary>
        /// Only code in the same assembly can see or change this flag.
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
        /// FlagA, FlagD and InternalFlag are not assigned here, so they start false.
        /// </summary>
        internal MessageOptions() {
            this.FlagB = true;
            this.FlagC = true;
            this.PrimaryMode = philp.unpkt;
            this.SecondaryMode = philp.lrcut;
        }
    }
}
