/*
 * Stores a mutable set of mailbox settings: flags named for strictness, header parsing, body
 * parsing and error tolerance, a primary and a secondary MailboxMode, and an assembly-only
 * IsInternal flag. Each property reads and writes its own backing field directly, with no
 * validation or coupling between settings.
 */
namespace Rebex.Mail.Internal
{
    using System.Runtime.CompilerServices;

    internal class MailboxOptions
    {
        private bool strictMode;
        private bool parseHeaders;
        private bool parseBody;
        private bool ignoreErrors;
        private MailboxMode primaryMode;
        private MailboxMode secondaryMode;
        private bool isInternal;

        public bool StrictMode
        {
            get
            {
                return this.strictMode;
            }
            set
            {
                this.strictMode = value;
            }
        }

        public bool ParseHeaders
        {
            get
            {
                return this.parseHeaders;
            }
            set
            {
                this.parseHeaders = value;
            }
        }

        public bool ParseBody
        {
            get
            {
                return this.parseBody;
            }
            set
            {
                this.parseBody = value;
            }
        }

        public bool IgnoreErrors
        {
            get
            {
                return this.ignoreErrors;
            }
            set
            {
                this.ignoreErrors = value;
            }
        }

        public MailboxMode PrimaryMode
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

        public MailboxMode SecondaryMode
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

        internal bool IsInternal
        {
            get
            {
                return this.isInternal;
            }
            set
            {
                this.isInternal = value;
            }
        }

        /// <summary>
        /// Being internal, instances can only be created inside this assembly, so outside code
        /// cannot construct its own options.
        /// </summary>
        internal MailboxOptions()
        {
            // Both parse flags start true, while StrictMode, IgnoreErrors and IsInternal keep the
            // C# default of false.
            this.parseHeaders = true;
            this.parseBody = true;
            // The two modes start as different values, but the setters do not stop a caller from
            // making them equal.
            this.primaryMode = MailboxMode.Standard;
            this.secondaryMode = MailboxMode.Extended;
        }
    }
}
