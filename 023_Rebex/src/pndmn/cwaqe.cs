/*
 * Holds a settings object of four boolean switches and two gjgyn values, each read and written
 * through a plain property with no checks. A seventh flag, obmyn, is visible only inside the
 * assembly. The constructor sets starting values.
 */
namespace pndmn
{
    class cwaqe
    {
        private bool firstFlag;
        private bool secondFlag;
        private bool thirdFlag;
        private bool fourthFlag;
        private gjgyn firstMode;
        private gjgyn secondMode;
        private bool internalFlag;

        public bool vgtom
        {
            get { return this.firstFlag; }
            set { this.firstFlag = value; }
        }

        public bool ouxcs
        {
            get { return this.secondFlag; }
            set { this.secondFlag = value; }
        }

        public bool gkvtp
        {
            get { return this.thirdFlag; }
            set { this.thirdFlag = value; }
        }

        public bool fcgsa
        {
            get { return this.fourthFlag; }
            set { this.fourthFlag = value; }
        }

        public gjgyn qobiv
        {
            get { return this.firstMode; }
            set { this.firstMode = value; }
        }

        public gjgyn hbtwt
        {
            get { return this.secondMode; }
            set { this.secondMode = value; }
        }

        /// <summary>
        /// Sets ouxcs and gkvtp to true, and qobiv and hbtwt to fowej and siuej. vgtom, fcgsa and
        /// obmyn keep the bool default of false.
        /// </summary>
        internal cwaqe()
        {
            this.ouxcs = true;
            this.gkvtp = true;
            this.qobiv = gjgyn.fowej;
            this.hbtwt = gjgyn.siuej;
        }

        /// <summary>
        /// Unlike the other properties, only code in the same assembly can read or change this
        /// flag.
        /// </summary>
        internal bool obmyn
        {
            get { return this.internalFlag; }
            set { this.internalFlag = value; }
        }
    }
}
