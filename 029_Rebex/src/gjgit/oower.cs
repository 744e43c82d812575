/*
 * Delays building a channel until one of its members is first used, then passes every call
 * straight to that channel. The single Lazy field is the only state. Whichever forwarding member
 * runs first triggers the factory, and all later calls reuse the same instance. Several members
 * cast the created object to another interface before calling it, so the factory must return an
 * object that implements every interface this class lists.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace gjgit
{
    /// <summary>
    /// Channel that creates the real dataflow channel on first use and forwards all calls to it.
    /// </summary>
    internal class oower: yemwn, ohjnj, eribk, nloyy, IDisposable, gpjzl, qytmm, mbvfe
    {
        private readonly Lazy<yemwn> realChannel;

        /// <summary>
        /// Initializes a new instance of the <see cref="oower" /> class.
        /// </summary>
        /// <param name="realDataflowChannelCreator">Factory that creates the real dataflow channel.</param>
        public oower(Func<yemwn> realDataflowChannelCreator)
        {
            if (realDataflowChannelCreator == null)
            {
                throw new ArgumentNullException("realDataflowChannelCreator");
            }

            // ExecutionAndPublication lets only one thread run the factory, and concurrent first
            // callers block until it finishes. If the factory throws, the exception is cached and
            // rethrown on every later access to Value.
            this.realChannel = new Lazy<yemwn>(realDataflowChannelCreator, LazyThreadSafetyMode.ExecutionAndPublication);
        }

        /// <summary>
        /// Reading Value runs the factory if nothing was forwarded yet, so disposing an unused
        /// wrapper creates a channel only to dispose it.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable) this.realChannel.Value).Dispose();
        }

        /// <summary>
        /// This cast throws InvalidCastException if the created channel does not implement gpjzl.
        /// The same holds for the qytmm, eribk and mbvfe casts below.
        /// </summary>
        public Task fwzzj()
        {
            return ((gpjzl) this.realChannel.Value).fwzzj();
        }

        public Task<int> djkze(ArraySegment<byte> plaintextChunk)
        {
            return ((qytmm) this.realChannel.Value).djkze(plaintextChunk);
        }

        public Task<int> esdzk(ArraySegment<byte> plaintextChunk)
        {
            return ((eribk) this.realChannel.Value).esdzk(plaintextChunk);
        }

        public Task mdorn()
        {
            return ((eribk) this.realChannel.Value).mdorn();
        }

        public Task<int> eldhj(tyoux tlsRecords)
        {
            return ((mbvfe) this.realChannel.Value).eldhj(tlsRecords);
        }

        public Task<int> ojbfc(tyoux tlsRecords, TimeSpan attemptTimeout)
        {
            return ((mbvfe) this.realChannel.Value).ojbfc(tlsRecords, attemptTimeout);
        }

        public Task xwygf(lvwxz request)
        {
            return this.realChannel.Value.xwygf(request);
        }

        public Task ypqwd(usliv tlsAlert)
        {
            return this.realChannel.Value.ypqwd(tlsAlert);
        }

        public Task leuuc(trbrj handshakeRecordHeader)
        {
            return this.realChannel.Value.leuuc(handshakeRecordHeader);
        }

        public Task<int> oshlv(xbkwh p0, ixpql<htzma> p1, ixpql<htzma> p2)
        {
            return this.realChannel.Value.oshlv(p0, p1, p2);
        }

        public Task<int> awdgt(xbkwh p0, ixpql<htzma> p1, ixpql<htzma> p2, bool p3)
        {
            return this.realChannel.Value.awdgt(p0, p1, p2, p3);
        }

        public Task<lxfke> tehqs()
        {
            return this.realChannel.Value.tehqs();
        }

        /// <summary>
        /// Even reading this property forces the channel to be created.
        /// </summary>
        public cyrph<ovpwz<tncen>> mckaz
        {
            get
            {
                return this.realChannel.Value.mckaz;
            }
        }

        public Task knler(ixpql<htzma> p0)
        {
            return this.realChannel.Value.knler(p0);
        }
    }
}
