using System;
using Rebex;
using Rebex.Net;

namespace swhhl
{
    /// <summary>
    ///     Provides pooled writers.
    /// </summary>
    internal class rbvwd : oowma, IDisposable
    {
        /// <summary>
        ///     The default maximum size of the pool.
        /// </summary>
        public const int wjpim = 100;

        /// <summary>
        ///     A pool of writers.
        /// </summary>
        private readonly vhpvm<furqm> pool;

        /// <summary>
        ///     The shared instance.
        /// </summary>
        private static readonly rbvwd instance;

        /// <summary>
        /// The feature flag decides at type load whether the shared instance is a plain pool or the
        /// subclass. This cannot change later in the process.
        /// </summary>
        static rbvwd()
        {
            instance = vsqaq.ixadc ? new rbvwd() : new mnuwa();
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="rbvwd" /> class.
        /// </summary>
        public rbvwd()
        {
            // The pool holds at most wjpim idle writers. Each writer is tied to this pool, so
            // disposing it returns it here.
            pool = new wwfam<furqm>(
                wjpim,
                () => new PooledWriter(this));
        }

        /// <summary>
        ///     Gets the shared instance.
        /// </summary>
        public static oowma lbdbs
        {
            get { return instance; }
        }

        /// <summary>
        ///     Gets the shared instance.
        /// </summary>
        public static rbvwd zxriu
        {
            get { return instance; }
        }

        /// <summary>
        ///     Returns the specified duplog back to the pool.
        /// </summary>
        /// <param name="duplog">The duplog.</param>
        public virtual void nqowe(furqm duplog)
        {
            // Returning null is ignored, so callers can release a writer they never obtained.
            if (duplog == null)
            {
                return;
            }

            pool.zszrs(duplog);
        }

        /// <summary>
        ///     Returns a duplog from the pool.
        /// </summary>
        /// <returns></returns>
        public virtual furqm ssvbd()
        {
            return pool.yxapn();
        }

        /// <summary>
        ///     Gets a duplog from the pool and copies data from the specified buffer to it.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public virtual furqm abkga(urpyx<byte> value)
        {
            var writer = pool.yxapn();
            // The pooled writer starts empty and receives the content of value.
            writer.ourws(value);
            return writer;
        }

        void oowma.qjexs(kzbmk p0)
        {
            // The double cast compiles for any interface type. It throws at run time if p0 is not
            // a furqm.
            this.nqowe((furqm) (object) p0);
        }

        kzbmk oowma.ymjuo(urpyx<byte> p0)
        {
            return this.abkga(p0);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            vhpvm<furqm> obj = this.pool;
            if (obj == null)
                return;
            obj.Dispose();
        }

        private class PooledWriter : furqm
        {
            private readonly rbvwd owner;

            public PooledWriter(rbvwd owner)
                : base(urpyx<byte>.esccl)
            {
                this.owner = owner;
            }

            /// <summary>
            /// The writer is cleared before it goes back, so the next user gets an empty writer.
            /// Disposing a writer therefore recycles it and does not free it.
            /// </summary>
            public override void Dispose()
            {
                this.cxeau();
                this.owner.nqowe((furqm) this);
            }
        }
    }
}
