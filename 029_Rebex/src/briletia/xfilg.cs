/*
 * Abstract contract for a key schedule. It declares getters for the current and standby encryptor
 * and decryptor, their lnbhc flags, schedule type, hash algorithm, cipher suite, record counter,
 * secrets, role and following schedule. It also declares Dispose, ldwez, nxezb and sgmgw. Only the
 * disposed flag is implemented here.
 */
namespace briletia {
    using System;
    using Rebex.Net.Tls13;
    using Rebex.Net.Tls13.CryptoServices.KeySchedule;
    using Rebex.Security.Cryptography;

    internal abstract class xfilg : System.IDisposable {
        public abstract oyrcz<iegtu> mmvim {
            get;
        }

        public abstract oyrcz<ybigd> xqlsy {
            get;
        }

        public abstract oyrcz<iegtu> zgnwm {
            get;
        }

        public abstract oyrcz<ybigd> cqnxc {
            get;
        }

        public abstract bool rykjf {
            get;
        }

        public abstract bool hejml {
            get;
        }

        public abstract Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType rmgng {
            get;
        }

        public abstract Rebex.Security.Cryptography.HashingAlgorithmId vhvcr {
            get;
        }

        public abstract Rebex.Net.Tls13.StandardCipherSuite oyhve {
            get;
        }

        public abstract sakim lhdzk {
            get;
        }

        public abstract mhdug cbcek {
            get;
        }

        public abstract wolqs hdquo {
            get;
        }

        public abstract oyrcz<xfilg> ygoju {
            get;
        }

        public abstract void Dispose();

        /// <summary>
        /// Public to read and protected to write, so only derived classes can mark an instance
        /// disposed. It starts false, and derived getters consult it for their disposal check.
        /// </summary>
        public bool whoyf {
            get {
                return isDisposed;
            }

            protected set {
                isDisposed = value;
            }
        }

        public abstract xfilg ldwez();

        public abstract void nxezb();

        public abstract void sgmgw();

        private bool isDisposed;
    }
}
