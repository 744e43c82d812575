/*
 * Holds seven engine settings as plain read/write properties with no validation, so any value set
 * is stored and returned unchanged; the internal constructor fills in defaults, which callers may
 * then overwrite in any order.
 */
using Rebex.Mail;
using bvvth;
using cvomd;

namespace hbhcc
{
    internal class EngineOptions
    {
        private bool requiredMode;
        private bool debugEnabled;
        private bool autoCreate;
        private bool validationEnabled;
        /// <summary>
        /// Same enum type as reentrantBehavior, but the two are set independently and start with
        /// different values from the constructor.
        /// </summary>
        private yopjo noContextBehavior;
        private yopjo reentrantBehavior;
        private bool internalFlag;

        public bool RequiredMode
        {
            get
            {
                return requiredMode;
            }
            set
            {
                requiredMode = value;
            }
        }

        public bool DebugEnabled
        {
            get
            {
                return debugEnabled;
            }
            set
            {
                debugEnabled = value;
            }
        }

        public bool AutoCreate
        {
            get
            {
                return autoCreate;
            }
            set
            {
                autoCreate = value;
            }
        }

        public bool ValidationEnabled
        {
            get
            {
                return validationEnabled;
            }
            set
            {
                validationEnabled = value;
            }
        }

        public yopjo NoContextBehavior
        {
            get
            {
                return noContextBehavior;
            }
            set
            {
                noContextBehavior = value;
            }
        }

        public yopjo ReentrantBehavior
        {
            get
            {
                return reentrantBehavior;
            }
            set
            {
                reentrantBehavior = value;
            }
        }

        internal bool InternalFlag
        {
            get
            {
                return internalFlag;
            }
            set
            {
                internalFlag = value;
            }
        }

        /// <summary>
        /// Only DebugEnabled, AutoCreate and the two behavior settings are assigned here;
        /// RequiredMode, ValidationEnabled and InternalFlag keep the bool default of false.
        /// </summary>
        internal EngineOptions()
        {
            // Assigned through the properties, whose setters only store the value, so this matches
            // writing the fields directly.
            DebugEnabled = true;
            AutoCreate = true;
            NoContextBehavior = yopjo.qglqp;
            ReentrantBehavior = yopjo.cxnon;
        }
    }
}
