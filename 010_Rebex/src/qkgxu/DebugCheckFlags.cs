namespace qkgxu
{
    /// <summary>
    /// Set of check flags of a node.
    /// </summary>
    internal class DebugCheckFlags
    {
        /// <summary>
        /// Local field for property <see cref="ExtendedChecks"/>
        /// </summary>
        private bool extendedChecks;

        /// <summary>
        /// Local field for property <see cref="ConsistencyChecks"/>
        /// </summary>
        private bool consistencyChecks;

        /// <summary>
        /// Local field for property <see cref="ThreadSafetyChecks"/>
        /// </summary>
        private bool threadSafetyChecks;

        /// <summary>
        /// Local field for property <see cref="RelationChecks"/>
        /// </summary>
        private bool relationChecks;

        /// <summary>
        /// Local field for property <see cref="NodeChecks"/>
        /// </summary>
        private bool nodeChecks;

        /// <summary>
        /// Local field for property <see cref="StrictChecks"/>
        /// </summary>
        private bool strictChecks;

        /// <summary>
        /// Local field for property <see cref="Reactions"/>
        /// </summary>
        private nsgyx reactions;

        /// <summary>
        /// Local field for property <see cref="SentReaction"/>
        /// </summary>
        private hwmkg sentReaction;

        /// <summary>
        /// Local field for property <see cref="UnexpectedCheckAccess"/>
        /// </summary>
        private bool unexpectedCheckAccess;

        /// <summary>
        /// Create new instance of class <see cref="DebugCheckFlags"/>
        /// </summary>
        public DebugCheckFlags()
        {
            // RelationChecks can only be set here, since its setter is private.
            RelationChecks = false;
            ConsistencyChecks = false;
            NodeChecks = false;
            StrictChecks = false;
            // Each instance gets its own reactions object rather than a shared one.
            Reactions = new ernpr();
            SentReaction = hwmkg.nqqap;
            ThreadSafetyChecks = false;
            ExtendedChecks = false;
            UnexpectedCheckAccess = false;
        }

        public bool ExtendedChecks
        {
            get => extendedChecks;

            set => extendedChecks = value;
        }

        public bool ConsistencyChecks
        {
            get => consistencyChecks;

            set => consistencyChecks = value;
        }

        public bool ThreadSafetyChecks
        {
            get => threadSafetyChecks;

            set => threadSafetyChecks = value;
        }

        public bool RelationChecks
        {
            get => relationChecks;

            private set => relationChecks = value;
        }

        public bool NodeChecks
        {
            get => nodeChecks;

            set => nodeChecks = value;
        }

        public bool StrictChecks
        {
            get => strictChecks;

            set => strictChecks = value;
        }

        public nsgyx Reactions
        {
            get => reactions;

            set => reactions = value;
        }

        public hwmkg SentReaction
        {
            get => sentReaction;

            set => sentReaction = value;
        }

        public bool UnexpectedCheckAccess
        {
            get => unexpectedCheckAccess;

            set => unexpectedCheckAccess = value;
        }
    }
}
