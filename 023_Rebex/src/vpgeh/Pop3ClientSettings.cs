/*
 * Holds a mutable set of options: four public boolean switches, two achop values and one
 * assembly-only boolean. Each is a plain property over its own field, with no validation or side
 * effects. Only the constructor sets defaults.
 */
namespace vpgeh
{
    internal class Pop3ClientSettings
    {
        /// <summary>
        /// The constructor never assigns Flag1 or Flag4, so they start as the C# default, false.
        /// </summary>
        private bool flag1;
        private bool flag2;
        private bool flag3;
        private bool flag4;
        private achop primaryMode;
        private achop secondaryMode;
        /// <summary>
        /// Like Flag1 and Flag4, this keeps the default false unless it is set after construction.
        /// </summary>
        private bool internalFlag;

        public bool Flag1
        {
            get
            {
                return this.flag1;
            }
            set
            {
                this.flag1 = value;
            }
        }

        public bool Flag2
        {
            get
            {
                return this.flag2;
            }
            set
            {
                this.flag2 = value;
            }
        }

        public bool Flag3
        {
            get
            {
                return this.flag3;
            }
            set
            {
                this.flag3 = value;
            }
        }

        public bool Flag4
        {
            get
            {
                return this.flag4;
            }
            set
            {
                this.flag4 = value;
            }
        }

        public achop PrimaryMode
        {
            get
            {
                return this.primaryMode;
            }
            set
            {
                this.primaryMode = value;
            }
        }

        public achop SecondaryMode
        {
            get
            {
                return this.secondaryMode;
            }
            set
            {
                this.secondaryMode = value;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can read or change it.
        /// </summary>
        internal bool InternalFlag
        {
            get
            {
                return this.internalFlag;
            }
            set
            {
                this.internalFlag = value;
            }
        }

        /// <summary>
        /// The internal constructor limits creation to this assembly. It switches Flag2 and Flag3
        /// on and sets both modes through their property setters.
        /// </summary>
        internal Pop3ClientSettings()
        {
            this.Flag2 = true;
            this.Flag3 = true;
            this.PrimaryMode = achop.fjwht;
            this.SecondaryMode = achop.tylar;
        }
    }
}
