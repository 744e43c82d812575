/*
 * Lazily creates and caches five shared objects, one per static property: four typed sbdfj and one
 * typed ivzqn. Each getter builds its instance on first read and publishes it with an atomic
 * compare-and-swap, so concurrent first reads all return one object.
 */
using System.Threading;

namespace snsrg
{
    static class rxnkz
    {
        /// <summary>
        /// Each field stays null until its getter first runs, and nothing here resets it.
        /// </summary>
        static sbdfj firstInstance;
        static sbdfj secondInstance;
        static sbdfj thirdInstance;
        static ivzqn fourthInstance;
        static sbdfj fifthInstance;

        public static sbdfj brkuq
        {
            get
            {
                if (firstInstance == null)
                {
                    sbdfj instance = new jzhgw();
                    // Racing threads may each construct an object, but only the first exchange
                    // stores one and the rest are discarded.
                    Interlocked.CompareExchange(ref firstInstance, instance, null);
                }
                // Returning the field rather than the local hands a thread that lost the race the
                // stored winner.
                return firstInstance;
            }
        }

        public static sbdfj yomms
        {
            get
            {
                if (secondInstance == null)
                {
                    sbdfj instance = new forof();
                    Interlocked.CompareExchange(ref secondInstance, instance, null);
                }
                return secondInstance;
            }
        }

        public static sbdfj cuwmp
        {
            get
            {
                if (thirdInstance == null)
                {
                    sbdfj instance = new hybew();
                    Interlocked.CompareExchange(ref thirdInstance, instance, null);
                }
                return thirdInstance;
            }
        }

        public static ivzqn wbigj
        {
            get
            {
                if (fourthInstance == null)
                {
                    ivzqn instance = new pfajs();
                    // Same publication pattern, built from pfajs.
                    Interlocked.CompareExchange(ref fourthInstance, instance, null);
                }
                return fourthInstance;
            }
        }

        public static sbdfj ihuqr
        {
            get
            {
                if (fifthInstance == null)
                {
                    sbdfj instance = new fwhrh();
                    // This is the last of the five, and the same race rules apply.
                    Interlocked.CompareExchange(ref fifthInstance, instance, null);
                }
                return fifthInstance;
            }
        }
    }
}
