/*
 * Lazily creates one shared instance each for five static properties, four typed as rkqqw and one
 * as yvoun. Each getter builds a candidate while its field is null and publishes it with
 * Interlocked.CompareExchange, so racing first calls all return the same stored object. No call
 * order is required.
 */
using System.Threading;
using dq.pvyro;
using juqbu;
using lpnrrp.pvyro;
using qazte.pvyro;
using rebexagent;
using rex.xaumf;
using rpcdfg.mluoy;
using ugisrg.jyguz;
using xaumf.ekbsbc;
using ykgzqy.jyguz;
using zcvdf;

namespace juqbu
{
    internal static class kobcf
    {
        /// <summary>
        /// Each backing field stays null until its property is first read.
        /// </summary>
        private static rkqqw? lwtviInstance;
        private static rkqqw? aorlcInstance;
        private static rkqqw? hgzjhInstance;
        private static yvoun? idpveInstance;
        private static rkqqw? tzoinInstance;

        public static rkqqw lwtvi
        {
            get
            {
                if (lwtviInstance == null)
                {
                    // Under a race, several threads can each construct a candidate, so the
                    // constructor may run more than once.
                    zpbnw created = new zpbnw();
                    // The store happens only if the field is still null, and a losing thread's
                    // candidate is never kept.
                    Interlocked.CompareExchange<rkqqw>(ref lwtviInstance, created, null);
                }
                // Returns the field rather than the local so that every caller gets the winning
                // instance.
                return lwtviInstance;
            }
        }

        public static rkqqw aorlc
        {
            get
            {
                if (aorlcInstance == null)
                {
                    kmejl created = new kmejl();
                    Interlocked.CompareExchange<rkqqw>(ref aorlcInstance, created, null);
                }
                return aorlcInstance;
            }
        }

        public static rkqqw hgzjh
        {
            get
            {
                if (hgzjhInstance == null)
                {
                    jwsnc created = new jwsnc();
                    Interlocked.CompareExchange<rkqqw>(ref hgzjhInstance, created, null);
                }
                return hgzjhInstance;
            }
        }

        public static yvoun idpve
        {
            get
            {
                if (idpveInstance == null)
                {
                    bgpst created = new bgpst();
                    // Same publish-once pattern, typed to yvoun.
                    Interlocked.CompareExchange<yvoun>(ref idpveInstance, created, null);
                }
                return idpveInstance;
            }
        }

        public static rkqqw tzoin
        {
            get
            {
                if (tzoinInstance == null)
                {
                    rvhmg created = new rvhmg();
                    Interlocked.CompareExchange<rkqqw>(ref tzoinInstance, created, null);
                }
                return tzoinInstance;
            }
        }
    }
}
