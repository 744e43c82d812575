/*
 * Holds a set of message settings as plain read-write properties: four public boolean flags, two
 * skpwl mode values and one flag visible only inside the assembly. Each property reads and writes
 * its own private backing field with no checks or side effects, so callers may set them in any
 * order after construction.
 */
using System.Net.Sockets;

namespace mizgg
{
    internal class MessageOptions
    {
        public bool FirstFlag
        {
            get
            {
                return this.firstFlag;
            }
            set
            {
                this.firstFlag = value;
            }
        }

        public bool SecondFlag
        {
            get
            {
                return this.secondFlag;
            }
            set
            {
                this.secondFlag = value;
            }
        }

        public bool ThirdFlag
        {
            get
            {
                return this.thirdFlag;
            }
            set
            {
                this.thirdFlag = value;
            }
        }

        public bool FourthFlag
        {
            get
            {
                return this.fourthFlag;
            }
            set
            {
                this.fourthFlag = value;
            }
        }

        public skpwl PrimaryMode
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

        public skpwl SecondaryMode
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
        /// Unlike the other settings, this one can be read and changed only from within the
        /// assembly.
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
        /// Only code in the same assembly can create an instance. SecondFlag and ThirdFlag start
        /// on, while FirstFlag, FourthFlag and InternalFlag keep the bool default of false. The two
        /// modes start as skpwl.wblbs and skpwl.otkiw.
        /// </summary>
        internal MessageOptions()
        {
            this.SecondFlag = true;
            this.ThirdFlag = true;
            this.PrimaryMode = skpwl.wblbs;
            this.SecondaryMode = skpwl.otkiw;
        }

        private bool firstFlag;

        private bool secondFlag;

        private bool thirdFlag;

        private bool fourthFlag;

        private skpwl primaryMode;

        private skpwl secondaryMode;

        private bool internalFlag;
    }
}
