/*
 * Holds a set of per-message settings as a mutable bag of four public flags, two laxcc modes and
 * one assembly-only flag. Each property reads and writes its own private field with no validation
 * or side effects, so the values are only what callers last assigned or the constructor's
 * defaults.
 */
namespace privaria
{
    internal class MessageOptions
    {
        /// <summary>
        /// Flag2 and Flag3 start true, and the two modes start as different laxcc members; Flag1,
        /// Flag4 and InternalFlag keep the bool default of false.
        /// </summary>
        internal MessageOptions()
        {
            this.Flag2 = true;
            this.Flag3 = true;
            this.PrimaryMode = laxcc.xeqrq;
            this.SecondaryMode = laxcc.eagmh;
        }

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

        /// <summary>
        /// Any laxcc value is accepted unchecked, including one equal to SecondaryMode.
        /// </summary>
        public laxcc PrimaryMode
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

        public laxcc SecondaryMode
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
        /// Being internal, this flag can be set only from the same assembly.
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
        /// These fields are private, so the properties above are their only access path.
        /// </summary>
        private bool flag1;

        private bool flag2;

        private bool flag3;

        private bool flag4;

        private laxcc primaryMode;

        private laxcc secondaryMode;

        private bool internalFlag;
    }
}
