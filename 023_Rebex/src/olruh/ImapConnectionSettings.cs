/*
 * Holds one set of connection options as plain fields behind get/set properties that store values
 * without checks or side effects. A new instance starts with keep-alive and auto-reconnect on, the
 * two rltdz modes set to different members, and the read-only, idle and internal flags off.
 */
namespace olruh
{
    internal class ImapConnectionSettings
    {
        private bool isReadOnly;
        private bool keepAlive;
        private bool autoReconnect;
        private bool useIdle;
        /// <summary>
        /// Primary and secondary modes are kept separately, so assigning one leaves the other
        /// unchanged.
        /// </summary>
        private rltdz primaryMode;
        private rltdz secondaryMode;
        private bool isInternal;

        public bool IsReadOnly
        {
            get
            {
                return isReadOnly;
            }
            set
            {
                isReadOnly = value;
            }
        }

        public bool KeepAlive
        {
            get
            {
                return keepAlive;
            }
            set
            {
                keepAlive = value;
            }
        }

        public bool AutoReconnect
        {
            get
            {
                return autoReconnect;
            }
            set
            {
                autoReconnect = value;
            }
        }

        public bool UseIdle
        {
            get
            {
                return useIdle;
            }
            set
            {
                useIdle = value;
            }
        }

        public rltdz PrimaryMode
        {
            get
            {
                return primaryMode;
            }
            set
            {
                primaryMode = value;
            }
        }

        public rltdz SecondaryMode
        {
            get
            {
                return secondaryMode;
            }
            set
            {
                secondaryMode = value;
            }
        }

        /// <summary>
        /// Unlike the other options, this flag can be read or set only from inside the assembly.
        /// </summary>
        internal bool IsInternal
        {
            get
            {
                return isInternal;
            }
            set
            {
                isInternal = value;
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create instances; the
        /// defaults it sets are replaced whenever a caller assigns the properties afterwards.
        /// </summary>
        internal ImapConnectionSettings()
        {
            KeepAlive = true;
            AutoReconnect = true;
            PrimaryMode = rltdz.twowm;
            SecondaryMode = rltdz.qatkq;
        }
    }
}
