/*
 * Holds a set of settings: a required client listening endpoint, four handler objects, an
 * exception callback, a log context, a timeout, two optional integer limits and an optional flag.
 * The constructor sets the endpoint, the log context and the timeout; every other property starts
 * at its type's default. All public setters store values as given, with no checks. The LogWriter
 * property has no field of its own and reads and writes through the log context instead.
 */
namespace sprjw
{
    internal class vkese
    {
        private bool isEnabled;

        private System.Net.IPEndPoint clientListeningEndPoint;

        private ddzqi firstHandler;

        private uozkr secondHandler;

        private foyae thirdHandler;

        private System.Action<System.Exception> errorHandler;

        private kfixx logContext;

        private wscse fourthHandler;

        private System.TimeSpan timeout;

        private System.Nullable<int> firstLimit;

        private System.Nullable<int> secondLimit;

        private System.Nullable<bool> option;

        /// <summary>
        /// The endpoint is checked before anything is assigned, so a null argument throws
        /// ArgumentNullException and no instance is created.
        /// </summary>
        public vkese(System.Net.IPEndPoint clientListeningEndPoint)
        {
            if (clientListeningEndPoint == null)
            {
                throw new System.ArgumentNullException("clientListeningEndPoint");
            }
            this.ClientListeningEndPoint = clientListeningEndPoint;
            // The log context is built with the csywv type, no integer value and no log writer; a
            // writer can be attached later through LogWriter.
            this.LogContext = new kfixx(typeof(csywv), default(System.Nullable<int>), (Rebex.ILogWriter)null);
            // Timeout defaults to 60 seconds until a caller sets another value; zero or negative
            // spans are not rejected by the setter.
            this.Timeout = System.TimeSpan.FromSeconds((double)60);
        }

        /// <summary>
        /// Starts as false, the default for bool, because the constructor never sets it.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return this.isEnabled;
            }
            set
            {
                this.isEnabled = value;
            }
        }

        public System.Net.IPEndPoint ClientListeningEndPoint
        {
            get
            {
                return this.clientListeningEndPoint;
            }

            // The setter is private, so the endpoint can only be set by the constructor, which
            // keeps it non-null.
            private set
            {
                this.clientListeningEndPoint = value;
            }
        }

        public ddzqi FirstHandler
        {
            get
            {
                return this.firstHandler;
            }
            set
            {
                this.firstHandler = value;
            }
        }

        public uozkr SecondHandler
        {
            get
            {
                return this.secondHandler;
            }
            set
            {
                this.secondHandler = value;
            }
        }

        public foyae ThirdHandler
        {
            get
            {
                return this.thirdHandler;
            }
            set
            {
                this.thirdHandler = value;
            }
        }

        public System.Action<System.Exception> ErrorHandler
        {
            get
            {
                return this.errorHandler;
            }
            set
            {
                this.errorHandler = value;
            }
        }

        /// <summary>
        /// Reads and writes eplod on LogContext, which is created once in the constructor and never
        /// replaced, so a writer set here stays in that same context.
        /// </summary>
        public Rebex.ILogWriter LogWriter
        {
            get
            {
                return this.LogContext.eplod;
            }
            set
            {
                this.LogContext.eplod = value;
            }
        }

        internal kfixx LogContext
        {
            get
            {
                return this.logContext;
            }

            private set
            {
                this.logContext = value;
            }
        }

        public wscse FourthHandler
        {
            get
            {
                return this.fourthHandler;
            }
            set
            {
                this.fourthHandler = value;
            }
        }

        public System.TimeSpan Timeout
        {
            get
            {
                return this.timeout;
            }
            set
            {
                this.timeout = value;
            }
        }

        /// <summary>
        /// Both limits start as null and are stored exactly as given, with no range check.
        /// </summary>
        public System.Nullable<int> FirstLimit
        {
            get
            {
                return this.firstLimit;
            }
            set
            {
                this.firstLimit = value;
            }
        }

        public System.Nullable<int> SecondLimit
        {
            get
            {
                return this.secondLimit;
            }
            set
            {
                this.secondLimit = value;
            }
        }

        /// <summary>
        /// Starts as null, so an unset flag can be told apart from an explicit false.
        /// </summary>
        public System.Nullable<bool> Option
        {
            get
            {
                return this.option;
            }
            set
            {
                this.option = value;
            }
        }
    }
}
