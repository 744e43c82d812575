namespace qpbwj
{
    internal class ProcessingOptions
    {
        /// <summary>
        /// Defaults: ExtraOption and StrictMode start false, while both enabled flags start true.
        /// </summary>
        private bool extraOption = false;
        private bool primaryEnabled = true;
        private bool secondaryEnabled = true;
        private bool strictMode = false;
        /// <summary>
        /// The two mode fields get their starting values from the constructor, not from
        /// initializers.
        /// </summary>
        private oratr primaryMode;
        private oratr secondaryMode;
        /// <summary>
        /// Starts false and is reachable only from code inside this assembly, through InternalFlag.
        /// </summary>
        private bool internalFlag;

        
        /// <summary>
        /// Every property here reads or writes its backing field directly, with no checks or side
        /// effects.
        /// </summary>
        public bool ExtraOption
        {
            get { return extraOption; }
            set { extraOption = value; }
        }

        
        public bool PrimaryEnabled
        {
            get { return primaryEnabled; }
            set { primaryEnabled = value; }
        }

        
        public bool SecondaryEnabled
        {
            get { return secondaryEnabled; }
            set { secondaryEnabled = value; }
        }

        
        public bool StrictMode
        {
            get { return strictMode; }
            set { strictMode = value; }
        }

        
        public oratr PrimaryMode
        {
            get { return primaryMode; }
            set { primaryMode = value; }
        }

        
        public oratr SecondaryMode
        {
            get { return secondaryMode; }
            set { secondaryMode = value; }
        }

        
        internal bool InternalFlag
        {
            get { return internalFlag; }
            set { internalFlag = value; }
        }

        
        /// <summary>
        /// Only code in this assembly can create instances; the enabled flags end up true and each
        /// mode gets its own starting value, set through the properties.
        /// </summary>
        internal ProcessingOptions()
        {
            this.PrimaryEnabled = true;
            this.SecondaryEnabled = true;
            this.PrimaryMode = oratr.ibrwy;
            this.SecondaryMode = oratr.ultrm;
        }
    }
}
