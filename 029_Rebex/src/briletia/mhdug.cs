/*
 * Holds five related secrets, each of a distinct type, behind read-only properties, and clears
 * them on disposal. The constructor validates two of them. Each getter runs the disposal check
 * first. After construction, the stored values change only through Dispose.
 */
namespace briletia {
    using System;

    internal sealed class mhdug : System.IDisposable {
        /// <summary>
        /// Only the base and client secrets are validated: the base secret's mhaoa and the client
        /// secret's xmxth must both be true, or an ArgumentException is thrown. The server, binder
        /// and resumption secrets are stored exactly as given.
        /// </summary>
        public mhdug(ngmby baseSecret, wavdd clientSecret, rujfn serverSecret, sntbv binderSecret,
                     jincr resumptionSecret) {
            if (!baseSecret.mhaoa) {
                throw new System.ArgumentException(global::fb.fq(55191));
            }

            if (!clientSecret.xmxth) {
                throw new System.ArgumentException(global::fb.fq(55192));
            }

            initialSecret = baseSecret;
            clientTrafficSecret = clientSecret;
            serverTrafficSecret = serverSecret;
            pskBinderSecret = binderSecret;
            resumptionMasterSecret = resumptionSecret;
        }

        public ngmby xsufb {
            get {
                ThrowIfDisposed();

                return initialSecret;
            }
        }

        public wavdd rgvpy {
            get {
                ThrowIfDisposed();

                return clientTrafficSecret;
            }
        }

        public rujfn ggmlr {
            get {
                ThrowIfDisposed();

                return serverTrafficSecret;
            }
        }

        public sntbv gceia {
            get {
                ThrowIfDisposed();

                return pskBinderSecret;
            }
        }

        public jincr aoxqu {
            get {
                ThrowIfDisposed();

                return resumptionMasterSecret;
            }
        }

        /// <summary>
        /// A second call returns at once. Each field is only reset to its default value, and
        /// Dispose is not called on any of the stored secrets. The disposed flag is set last.
        /// </summary>
        public void Dispose() {
            if (disposed) {
                return;
            }

            initialSecret = default;
            clientTrafficSecret = default;
            serverTrafficSecret = default;
            pskBinderSecret = default;
            resumptionMasterSecret = default;
            disposed = true;
        }

        /// <summary>
        /// Once disposed, every getter calls seqox.hebkq with the runtime type before it reads a
        /// field.
        /// </summary>
        private void ThrowIfDisposed() {
            if (disposed) {
                seqox.hebkq(this.GetType());
            }
        }

        private ngmby initialSecret;

        private wavdd clientTrafficSecret;

        private rujfn serverTrafficSecret;

        private sntbv pskBinderSecret;

        private jincr resumptionMasterSecret;

        private bool disposed;
    }
}
