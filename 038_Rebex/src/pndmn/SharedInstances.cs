/*
 * Lazily creates and caches one shared instance each of five types behind static properties, four
 * typed as jqouu and one as nbxqk. Each getter builds a candidate only while its field is null and
 * publishes it with Interlocked.CompareExchange. Concurrent first calls may each construct an
 * object, but only the first one stored is kept and returned to every caller.
 */
namespace pndmn
{
    internal static class SharedInstances
    {
        public static jqouu First
        {
            get
            {
                if (first == null)
                {
                    dqkdp instance = new dqkdp();
                    // If another thread stored an instance first, this one is dropped and the
                    // return below reads the winner.
                    System.Threading.Interlocked.CompareExchange<jqouu>(ref first, instance, null);
                }

                return first;
            }
        }
        /// <summary>
        /// Stays null until First is first read, and no code here resets it afterwards.
        /// </summary>
        private static jqouu first = null;

        public static jqouu Second
        {
            get
            {
                if (second == null)
                {
                    ryowl instance = new ryowl();
                    System.Threading.Interlocked.CompareExchange<jqouu>(ref second, instance, null);
                }

                return second;
            }
        }
        private static jqouu second = null;

        public static jqouu Third
        {
            get
            {
                if (third == null)
                {
                    upfbf instance = new upfbf();
                    System.Threading.Interlocked.CompareExchange<jqouu>(ref third, instance, null);
                }

                return third;
            }
        }
        private static jqouu third = null;

        public static nbxqk Fourth
        {
            get
            {
                if (fourth == null)
                {
                    yljtl instance = new yljtl();
                    System.Threading.Interlocked.CompareExchange<nbxqk>(ref fourth, instance, null);
                }

                return fourth;
            }
        }
        private static nbxqk fourth = null;

        public static jqouu Fifth
        {
            get
            {
                if (fifth == null)
                {
                    voozf instance = new voozf();
                    System.Threading.Interlocked.CompareExchange<jqouu>(ref fifth, instance, null);
                }

                return fifth;
            }
        }
        private static jqouu fifth = null;
    }
}
