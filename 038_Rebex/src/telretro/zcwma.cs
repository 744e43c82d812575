/*
 * Hands out five shared objects, each built on the first read of its property and then kept for
 * the process. Four are exposed as fkrma and one as ybbbk. No lock is taken; each getter creates a
 * candidate and publishes it with a compare-and-swap.
 */
using System.Threading;
#pragma warning disable 1591

namespace telretro {
    internal static class zcwma {
    /// <summary>
    /// These stay null until their property is first read. Once set, they are never replaced.
    /// </summary>
    private static fkrma firstInstance;
    private static fkrma secondInstance;
    private static fkrma thirdInstance;
    private static ybbbk fourthInstance;
    private static fkrma fifthInstance;
        public static fkrma znsnu {
            get {
                if (firstInstance == null) {
                    eqzei created = new eqzei();
                    // The store happens only if the field is still null. Two racing threads may
                    // each build an object, but only the first store sticks and the other object
                    // is discarded.
                    Interlocked.CompareExchange<fkrma>(ref firstInstance, created, null);
                }
                // Returning the field rather than created gives every caller the instance that won
                // the race.
                return firstInstance;
            }
        }
        public static fkrma pymgf {
            get {
                if (secondInstance == null) {
                    fkrme created = new fkrme();
                    Interlocked.CompareExchange<fkrma>(ref secondInstance, created, null);
                }
                return secondInstance;
            }
        }
        public static fkrma vwglp {
            get {
                if (thirdInstance == null) {
                    wsvzk created = new wsvzk();
                    Interlocked.CompareExchange<fkrma>(ref thirdInstance, created, null);
                }
                return thirdInstance;
            }
        }
        /// <summary>
        /// Same pattern as the other properties, but typed ybbbk and backed by an svmro.
        /// </summary>
        public static ybbbk shyvd {
            get {
                if (fourthInstance == null) {
                    svmro created = new svmro();
                    Interlocked.CompareExchange<ybbbk>(ref fourthInstance, created, null);
                }
                return fourthInstance;
            }
        }
        public static fkrma exjsj {
            get {
                if (fifthInstance == null) {
                    fjcyg created = new fjcyg();
                    Interlocked.CompareExchange<fkrma>(ref fifthInstance, created, null);
                }
                return fifthInstance;
            }
        }
    }
}
#pragma warning restore 1591
