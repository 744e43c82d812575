/*
 * Pairs a current and a standby encryptor and decryptor with a schedule type, hash algorithm,
 * cipher suite, record counter, secrets and an optional following schedule. The constructor
 * validates and stores these, and the getters expose them while undisposed. Dispose always
 * releases the standby pair and the current pair unless nxezb or sgmgw cleared ownership. It also
 * releases the secrets and the counter. gusvf hands out a wrapper whose Dispose does nothing, and
 * ldwez on either object returns this instance.
 */
namespace briletia {
    using System;
    using Rebex.Net.Tls13;
    using Rebex.Net.Tls13.CryptoServices.KeySchedule;
    using Rebex.Security.Cryptography;

    internal sealed class vvdqq : xfilg {
        private readonly Rebex.Net.Tls13.StandardCipherSuite suite;

        [bsvfq]
        private oyrcz<ybigd> currentDecryptor;

        [bsvfq]
        private oyrcz<iegtu> currentEncryptor;
        private readonly wolqs role;
        private readonly Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;

        [bsvfq]
        private oyrcz<ybigd> standbyDecryptor;

        [bsvfq]
        private oyrcz<iegtu> standbyEncryptor;
        /// <summary>
        /// Never null after construction, because a fresh sakim is created when none is passed. It
        /// is disposed with this schedule either way.
        /// </summary>
        private readonly sakim counter;
        private readonly Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType scheduleType;
        private readonly mhdug scheduleSecrets;

        [bsvfq]
        private oyrcz<xfilg> followingSchedule;
        /// <summary>
        /// Both start true. sgmgw and nxezb clear them, so that Dispose skips the current encryptor
        /// or the current decryptor respectively.
        /// </summary>
        private bool disposeEncryptor;
        private bool disposeDecryptor;

        /// <summary>
        /// Shorter overload: the standby encryptor and decryptor default to oyrcz&lt;T&gt;.fjkmq,
        /// and the following schedule is null.
        /// </summary>
        public vvdqq(wolqs endPointRole, Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type,
                     oyrcz<iegtu> encryptor, oyrcz<ybigd> decryptor,
                     mhdug keyScheduleSecrets, Rebex.Security.Cryptography.HashingAlgorithmId hashingAlgorithmId,
                     Rebex.Net.Tls13.StandardCipherSuite cipherSuite, sakim recordCounter = null) 
            : this(endPointRole, type, encryptor, decryptor,
                   oyrcz<iegtu>.fjkmq, oyrcz<ybigd>.fjkmq,
                   keyScheduleSecrets, hashingAlgorithmId, cipherSuite, null, recordCounter) {
        }

        /// <summary>
        /// Secrets must be non-null and type must differ from the enum's default value. Both are
        /// checked before any field is assigned.
        /// </summary>
        public vvdqq(wolqs endPointRole, Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type,
                     oyrcz<iegtu> encryptor, oyrcz<ybigd> decryptor,
                     oyrcz<iegtu> inactiveEncryptor, oyrcz<ybigd> inactiveDecryptor,
                     mhdug secrets, Rebex.Security.Cryptography.HashingAlgorithmId hashingAlgorithmId,
                     Rebex.Net.Tls13.StandardCipherSuite cipherSuite, oyrcz<xfilg> nextSchedule, sakim recordCounter = null) {
            if (secrets == null) {
                throw new System.ArgumentNullException(global::fb.fq(55215));
            }

            if (type == default(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType)) {
                throw new System.ArgumentException(global::fb.fq(38230));
            }

            role = endPointRole;
            scheduleType = type;
            currentEncryptor = encryptor;
            standbyEncryptor = inactiveEncryptor;
            currentDecryptor = decryptor;
            standbyDecryptor = inactiveDecryptor;
            scheduleSecrets = secrets;
            hashAlgorithm = hashingAlgorithmId;
            suite = cipherSuite;

            followingSchedule = nextSchedule;
            // A null counter is replaced with a new one, so lhdzk never returns null.
            counter = recordCounter ?? new sakim();
            whoyf = false;
            disposeEncryptor = disposeDecryptor = true;
        }

        public override oyrcz<iegtu> mmvim {
            get {
                ThrowIfDisposed();

                return currentEncryptor;
            }
        }

        public override oyrcz<ybigd> xqlsy {
            get {
                ThrowIfDisposed();

                return currentDecryptor;
            }
        }

        public override oyrcz<iegtu> zgnwm {
            get {
                ThrowIfDisposed();

                return standbyEncryptor;
            }
        }

        public override oyrcz<ybigd> cqnxc {
            get {
                ThrowIfDisposed();

                return standbyDecryptor;
            }
        }

        /// <summary>
        /// Reads lnbhc of the current encryptor through mmvim, so the disposal check runs twice.
        /// hejml does the same for the current decryptor.
        /// </summary>
        public override bool rykjf {
            get {
                ThrowIfDisposed();

                return mmvim.lnbhc;
            }
        }

        public override bool hejml {
            get {
                ThrowIfDisposed();

                return xqlsy.lnbhc;
            }
        }

        public override Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType rmgng {
            get {
                ThrowIfDisposed();

                return scheduleType;
            }
        }

        public override Rebex.Security.Cryptography.HashingAlgorithmId vhvcr {
            get {
                ThrowIfDisposed();

                return hashAlgorithm;
            }
        }

        public override Rebex.Net.Tls13.StandardCipherSuite oyhve {
            get {
                ThrowIfDisposed();

                return suite;
            }
        }

        public override sakim lhdzk {
            get {
                ThrowIfDisposed();

                return counter;
            }
        }

        public override mhdug cbcek {
            get {
                ThrowIfDisposed();

                return scheduleSecrets;
            }
        }

        public override wolqs hdquo {
            get {
                ThrowIfDisposed();

                return role;
            }
        }

        public override oyrcz<xfilg> ygoju {
            get {
                ThrowIfDisposed();

                return followingSchedule;
            }
        }

        /// <summary>
        /// The whoyf guard makes repeated calls no-ops. The flag is set only after ReleaseResources
        /// returns, so if a release throws, whoyf stays false and a later call runs the release
        /// again.
        /// </summary>
        public override void Dispose() {
            if (whoyf) {
                return;
            }

            ReleaseResources(true);

            whoyf = true;
        }

        /// <summary>
        /// Returns this instance. The borrowed wrapper returns the schedule it wraps instead, so
        /// either object leads back to the owning schedule.
        /// </summary>
        public override xfilg ldwez() {
            return this;
        }

        /// <summary>
        /// After this call, Dispose leaves the current decryptor undisposed.
        /// </summary>
        public override void nxezb() {
            disposeDecryptor = false;
        }

        /// <summary>
        /// After this call, Dispose leaves the current encryptor undisposed.
        /// </summary>
        public override void sgmgw() {
            disposeEncryptor = false;
        }

        private void ThrowIfDisposed() {
            if (whoyf) {
                seqox.hebkq(this.GetType());
            }
        }

        /// <summary>
        /// Only ever called with true here. With true, the current encryptor and decryptor are
        /// disposed only if still owned, while both standby ones always are. Each vqreu call gets
        /// the dispose callback and an empty second callback. The secrets and the counter are
        /// disposed regardless of the argument, including a counter the caller passed in.
        /// </summary>
        private void ReleaseResources(bool disposing) {
            if (disposing) {
                if (disposeEncryptor) {
                    currentEncryptor.vqreu(m => m.Dispose(), () => {
                    });
                }

                if (disposeDecryptor) {
                    currentDecryptor.vqreu(m => m.Dispose(), () => {
                    });
                }

                standbyEncryptor.vqreu(m => m.Dispose(), () => {
                });

                standbyDecryptor.vqreu(m => m.Dispose(), () => {
                });
            }

            scheduleSecrets.Dispose();
            counter.Dispose();
        }

        /// <summary>
        /// Returns a non-owning view. The wrapper forwards every getter and both ownership calls to
        /// this instance but ignores Dispose, so disposing the view leaves these resources intact.
        /// </summary>
        internal xfilg gusvf() {
            return new BorrowedKeySchedule(this);
        }

        /// <summary>
        /// Its own whoyf is never set, and its getters do no disposal check of their own. They rely
        /// on the inner schedule's getters, which still run theirs.
        /// </summary>
        private class BorrowedKeySchedule : xfilg {
            private readonly xfilg inner;

            public BorrowedKeySchedule(xfilg keyScheduleResult) {
                inner = keyScheduleResult;
            }

            public override oyrcz<iegtu> mmvim {
                get {
                    return inner.mmvim;
                }
            }

            public override oyrcz<ybigd> xqlsy {
                get {
                    return inner.xqlsy;
                }
            }

            public override oyrcz<iegtu> zgnwm {
                get {
                    return inner.zgnwm;
                }
            }

            public override oyrcz<ybigd> cqnxc {
                get {
                    return inner.cqnxc;
                }
            }

            public override bool rykjf {
                get {
                    return inner.rykjf;
                }
            }

            public override bool hejml {
                get {
                    return inner.hejml;
                }
            }

            public override Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType rmgng {
                get {
                    return inner.rmgng;
                }
            }

            public override Rebex.Security.Cryptography.HashingAlgorithmId vhvcr {
                get {
                    return inner.vhvcr;
                }
            }

            public override Rebex.Net.Tls13.StandardCipherSuite oyhve {
                get {
                    return inner.oyhve;
                }
            }

            public override sakim lhdzk {
                get {
                    return inner.lhdzk;
                }
            }

            public override mhdug cbcek {
                get {
                    return inner.cbcek;
                }
            }

            public override wolqs hdquo {
                get {
                    return inner.hdquo;
                }
            }

            public override oyrcz<xfilg> ygoju {
                get {
                    return inner.ygoju;
                }
            }

            /// <summary>
            /// Does nothing, so the inner schedule stays usable. Its resources are released only by
            /// disposing it directly.
            /// </summary>
            public override void Dispose() {
            }

            /// <summary>
            /// Unwraps to the wrapped schedule rather than returning the wrapper.
            /// </summary>
            public override xfilg ldwez() {
                return inner;
            }

            /// <summary>
            /// Forwarded so a borrower can still clear the inner schedule's ownership of its
            /// current decryptor. sgmgw does the same for the encryptor.
            /// </summary>
            public override void nxezb() {
                inner.nxezb();
            }

            public override void sgmgw() {
                inner.sgmgw();
            }
        }
    }
}
