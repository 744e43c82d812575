namespace przdo {
    using System;
    using Rebex;
    internal static class dafli {
        public const byte zdwji = 5;

        public const byte ectkp = 6;

        public const byte soblh = 11;

        public const byte lhpyh = 12;

        public const byte fzglx = 13;

        public const byte tcgyo = 14;

        public const byte uwnow = 18;

        public const byte mbhrl = 19;

        public const byte lnysh = 22;

        public const byte lghnw = 23;

        public const byte xoqqv = 27;

        public const byte cxfeb = 28;

        public const string touru = @"query";

        public const int myzro = 1;

        public const int ynlpr = 4;

        public const int fneml = 4;

        /// <summary>
        /// 65540 is 65536 plus a 4-byte length prefix.
        /// </summary>
        public const int iaihd = 65540;

        public static global::System.Lazy<string> zrfbr = zdxni.khssy.iehmn;
    }

    internal static class ajzkg {
        public static bool zhhbe(this xodpt value) {
            // True for the first three enum values (0, 1, 2) and for ppcex.
            return (uint)value <= 2u || value == xodpt.ppcex;
        }
    }

    /// <summary>Stores information about client raw message.</summary>
    internal class safrd {
        /// <summary>The message code of the client request.</summary>
        public const byte skyen = 27;

        /// <summary>Type of request.</summary>
        private string requestName;

        /// <summary>Message being processed.</summary>
        private ArrayView<global::System.Byte> rawMessage;

        /// <summary>Instance with an empty message.</summary>
        public static readonly safrd qcbov = new safrd(global::gp.he(4335), ArrayView<byte>.Empty);

        /// <summary>Initializes a new instance of the <see cref="safrd"/> class.</summary>
        /// <param name="requestName">
        /// <para>Any request name.</para>
        /// <para>Can't be <c>null</c> or empty.</para>
        /// </param>
        /// <param name="rawMessage">
        /// <para>Request clients raw message.</para>
        /// </param>
        /// <exception cref="global::System.ArgumentException">Thrown when request name is <c>null</c> or empty.</exception>
        public safrd(string requestName, ArrayView<byte> rawMessage) {
            // The request name is required; only the raw message may be empty.
            if (string.IsNullOrEmpty(requestName)) {
                throw new global::System.ArgumentException(global::gp.he(4249));
            }
            this.cuceh = requestName;
            this.idjjy = rawMessage;
        }

        /// <summary>Gets type of request.</summary>
        /// <value>Name of the request.</value>
        public string cuceh {
            get {
                return this.requestName;
            }
            private set {
                this.requestName = value;
            }
        }

        /// <summary>Gets the request client send.</summary>
        /// <value>The raw message.</value>
        public ArrayView<byte> idjjy {
            get {
                return this.rawMessage;
            }
            private set {
                this.rawMessage = value;
            }
        }
    }

    /// <summary>
    /// Static switch read by the MSYS2 socket when the SHELL variable is missing.
    /// </summary>
    internal class kiada {
        /// <summary>Whether a default uid is used when the <c>SHELL</c> environment variable is not set on MSYS2.</summary>
        public static bool fvaui = true;
    }
}
