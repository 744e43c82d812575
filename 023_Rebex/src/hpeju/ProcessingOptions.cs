/*
 * Holds a mutable set of processing flags and two mode values, with their defaults set when the
 * object is constructed.
 */
namespace hpeju
{
    internal class ProcessingOptions
    {
        private bool strict;
        private bool allowFallback;
        private bool allowExtensions;
        private bool ignoreErrors;
        private logbg primaryMode;
        private logbg secondaryMode;
        private bool internalUse;
        public bool Strict { get { return strict; } set { strict = value; } }
        public bool AllowFallback { get { return allowFallback; } set { allowFallback = value; } }
        public bool AllowExtensions { get { return allowExtensions; } set { allowExtensions = value; } }
        public bool IgnoreErrors { get { return ignoreErrors; } set { ignoreErrors = value; } }
        public logbg PrimaryMode { get { return primaryMode; } set { primaryMode = value; } }
        public logbg SecondaryMode { get { return secondaryMode; } set { secondaryMode = value; } }
        internal bool InternalUse { get { return internalUse; } set { internalUse = value; } }

        /// <summary>
        /// Allows fallback and extensions by default. Strict, IgnoreErrors and InternalUse stay
        /// false because the constructor leaves them at their field defaults.
        /// </summary>
        internal ProcessingOptions()
        {

            AllowFallback = true;
            AllowExtensions = true;
            // The constructor takes no arguments, so callers that need other modes must set these
            // properties after construction.
            PrimaryMode = logbg.bwrep;
            SecondaryMode = logbg.fhbgb;
        }
    }
}
