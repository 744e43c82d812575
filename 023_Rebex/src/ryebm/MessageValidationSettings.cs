namespace ryebm
{
    /// <summary>
    /// Encapsulates DKIM and SPF validation settings.
    /// </summary>
    internal class MessageValidationSettings
    {
        /// <summary>
        /// Each Enable flag is stored separately from its action set, so clearing a flag leaves the
        /// selected actions intact for when it is turned back on.
        /// </summary>
        private bool enableClientActions;
        private bool enableClientFetchActions;
        private bool dkimEnabled;
        private bool spfEnabled;
        /// <summary>
        /// Both action sets use the same utugy type; the constructor only ever assigns a single
        /// member to each, and any value, including combinations, is stored as given.
        /// </summary>
        private utugy clientActions;
        private utugy clientFetchActions;
        private bool internalOption;
        /// <summary>
        /// Enable high-level SMTP client actions.
        /// Use <c>ClientActions</c> property to select enabled actions.
        /// </summary>
        public bool EnableClientActions
        {
            set
            {
                enableClientActions = value;
            }
            get
            {
                return enableClientActions;
            }
        }
        /// <summary>
        /// Enable high-level IMAP client actions.
        /// Use <c>ClientFetchActions</c> property to select enabled actions.
        /// </summary>
        public bool EnableClientFetchActions
        {
            set
            {
                enableClientFetchActions = value;
            }
            get
            {
                return enableClientFetchActions;
            }
        }
        /// <summary>
        /// Indicates whether validation of messages using DomainKeys Identified Mail (DKIM) is active.
        /// </summary>
        /// <remarks>
        /// If the property is set to false, the validation is disabled.
        /// </remarks>
        public bool DkimEnabled
        {
            set
            {
                dkimEnabled = value;
            }
            get
            {
                return dkimEnabled;
            }
        }
        /// <summary>
        /// Indicates whether validation of messages using Sender Policy Framework (SPF) is active.
        /// </summary>
        /// <remarks>
        /// If the property is set to false, the validation is disabled.
        /// </remarks>
        public bool SpfEnabled
        {
            set
            {
                spfEnabled = value;
            }
            get
            {
                return spfEnabled;
            }
        }
        /// <summary>
        /// Gets or sets which client actions are enabled for high-level SMTP client operations.
        /// By default, only <see cref="F:ryebm.utugy.tfxgt"/> is enabled.
        /// </summary>
        public utugy ClientActions
        {
            set
            {
                clientActions = value;
            }
            get
            {
                return clientActions;
            }
        }
        /// <summary>
        /// Gets or sets which client actions are enabled for high-level IMAP client operations.
        /// By default, only <see cref="F:ryebm.utugy.ibsbg"/> is enabled.
        /// </summary>
        public utugy ClientFetchActions
        {
            set
            {
                clientFetchActions = value;
            }
            get
            {
                return clientFetchActions;
            }
        }
        /// <summary>
        /// Unlike the other settings, this one is visible only inside the assembly and has no
        /// default set in the constructor.
        /// </summary>
        internal bool InternalOption
        {
            set
            {
                internalOption = value;
            }
            get
            {
                return internalOption;
            }
        }
        /// <summary>
        /// Initializes a new instance of the class with default settings.
        /// </summary>
        internal MessageValidationSettings()
        {
            // Only fetch actions and DKIM start enabled; EnableClientActions, SpfEnabled and
            // InternalOption keep their default of false.
            EnableClientFetchActions = true;
            DkimEnabled = true;
            // These defaults apply even while the matching Enable flag is false, so turning a flag
            // on later activates exactly one action unless the value is changed first.
            ClientActions = utugy.tfxgt;
            ClientFetchActions = utugy.ibsbg;
        }
    }
}
