/*
 * Runs a TLS 1.3 channel over a lower layer. The constructor checks its arguments and requires the
 * version list in the settings to contain xobxu.goabo. It then has the factory build the entry
 * nodes and keeps their sender, receiver and handshake parts. Send and receive calls wait for the
 * handshake task ucpfs and then go to the sender or the receiver. Shutdown and dispose reach the
 * lower layer through lowerLayerTask, and socket queries pass to the lower layer when it
 * implements sylrh.
 */
namespace niwbg
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Net.Sockets;
    using System.Threading;
    using System.Threading.Tasks;

    internal class tyica : cocci, dwvzn, hkdpy, jproa, IDisposable, ratzv, xqiyp, oktlh, sylrh, pbiyo
    {
        private const string ChannelName = "Tls13Channel";

        /// <summary>
        /// Shared by all instances and advanced only through Interlocked in NextInstanceId, so
        /// concurrent constructors get distinct ids.
        /// </summary>
        private static int lastInstanceId;

        private readonly cjpag entryNodesFactory;

        private readonly ipvkl settings;

        private readonly int instanceId;

        private readonly ugkjo log;

        private readonly dwvzn lowerLayer;

        private readonly Task<dwvzn> lowerLayerTask;

        private readonly Func<zgxpz<pbiyo>> lowerLayerSource;

        private readonly Func<zgxpz<pbiyo>> receiverSource;

        private bool isSuppressed;

        /// <summary>
        /// handshake, receiver and sender are assigned together by CreateEntryNodes during
        /// construction and are not reassigned afterwards.
        /// </summary>
        private nshjl handshake;

        private oktlh receiver;

        private hkdpy sender;

        private iewfq entryNodes;

        public tyica(
            dwvzn lowerLayer,
            cjpag dataFlowEntryNodesFactory,
            ipvkl tls13ChannelSettings)
            : this(
                lowerLayer,
                dataFlowEntryNodesFactory,
                nskcz.smbmj,
                tls13ChannelSettings)
        {
        }

        public tyica(
            dwvzn lowerLayer,
            cjpag dataFlowEntryNodesFactory,
            ugkjo log,
            ipvkl channelSettings)
        {
            if (lowerLayer == null)
            {
                throw new ArgumentNullException("lowerLayer");
            }

            if (dataFlowEntryNodesFactory == null)
            {
                throw new ArgumentNullException(
                    "dataFlowEntryNodesFactory");
            }

            if (channelSettings == null)
            {
                throw new ArgumentNullException(
                    "channelSettings");
            }

            // Any rejects an empty feclw list too, so the settings must list xobxu.goabo
            // explicitly.
            if (!channelSettings.feclw.Any(version => version == xobxu.goabo))
            {
                throw new ArgumentException(
                    "TLS 1.3 is not allowed.",
                    "channelSettings");
            }

            this.instanceId = NextInstanceId();
            this.lowerLayer = lowerLayer;
            this.entryNodesFactory = dataFlowEntryNodesFactory;
            this.settings = channelSettings;

            // Shutdown and dispose both await this task to get the lower layer, rather than using
            // the lowerLayer field directly.
            this.lowerLayerTask = qalxp.gwfgc(lowerLayer);

            // Must be set before CreateEntryNodes runs, because the factory receives this.log.
            this.log = log ?? nskcz.smbmj;

            this.lowerLayerSource = this.GetLowerLayer;
            // GetActiveLayer calls the wrapped delegate while the handshake is still pending.
            this.lowerLayerSource = lvnyt.zkylk(this.lowerLayerSource);

            this.receiverSource = this.GetReceiverLayer;
            this.lowerLayerSource = lvnyt.zkylk(this.lowerLayerSource);

            // Runs last because the factory call reads vnpyc, log and settings, which are all
            // assigned above.
            this.CreateEntryNodes(lowerLayer);
            this.isSuppressed = false;
        }

        public string grlok
        {
            get
            {
                return ChannelName;
            }
        }

        public int vnpyc
        {
            get
            {
                return instanceId;
            }
        }

        public Task<dwvzn> jzqbo
        {
            get
            {
                return this.lowerLayerTask;
            }
        }

        public Task svjjd
        {
            get
            {
                // GetActiveLayer checks this task to choose between the lower layer and the
                // receiver.
                return this.handshake.ucpfs;
            }
        }

        public Task<gtdnp> fezdc
        {
            get
            {
                return this.handshake.hwljt();
            }
        }

        public virtual Task<aydjw<Rebex.Net.TlsVersion>> wthdi(ryliw p0)
        {
            return this.handshake.vkbkm(p0);
        }

        /// <summary>
        /// The receiver is only used after the handshake task has finished.
        /// </summary>
        public async Task<int> uoqfs(rlmpp p0)
        {
            await this.handshake.ucpfs.ConfigureAwait(false);
            return await this.receiver.uoqfs(p0).ConfigureAwait(false);
        }

        public async Task<int> eyxtr(rlmpp p0, TimeSpan p1)
        {
            await this.handshake.ucpfs.ConfigureAwait(false);
            return await this.receiver.eyxtr(p0, p1).ConfigureAwait(false);
        }

        /// <summary>
        /// If the handshake is already complete, the call goes straight to the receiver without an
        /// async state machine; otherwise it goes through ReceiveAfterHandshakeAsync.
        /// </summary>
        public virtual Task<int> ReceiveAsync(ArraySegment<byte> data)
        {
            if (!this.handshake.ucpfs.IsCompleted)
            {
                return this.ReceiveAfterHandshakeAsync(data);
            }
            // Applied to the completed handshake task before the direct call, so the completed and
            // pending paths both pass through the handshake task first.
            qalxp.krjov(this.handshake.ucpfs);
            return ((xqiyp)this.receiver).ReceiveAsync(data);
        }

        /// <summary>
        /// Same split as ReceiveAsync, but the data goes to the sender.
        /// </summary>
        public virtual Task<int> SendAsync(ArraySegment<byte> data)
        {
            if (!this.handshake.ucpfs.IsCompleted)
            {
                return this.SendAfterHandshakeAsync(data);
            }
            qalxp.krjov(this.handshake.ucpfs);
            return this.sender.SendAsync(data);
        }

        public virtual async Task ShutdownAsync()
        {
            this.log.xoote(
                Rebex.LogLevel.Verbose,
                "TLS",
                "Tls13Channel - shutting down.");
            // The sender is shut down before the lower layer, and each step runs through
            // lvnyt.ehvvb.
            await lvnyt.ehvvb(this.sender.ShutdownAsync).ConfigureAwait(false);
            await lvnyt.ehvvb(this.ShutdownLowerLayerAsync).ConfigureAwait(false);
        }

        public virtual void Dispose()
        {
            // Blocks the calling thread until the wrapped DisposeAsync task finishes.
            qalxp.mvizq(this.DisposeAsync()).Wait();
        }

        public virtual async Task DisposeAsync()
        {
            // Only the lower layer is disposed here; the sender, receiver and handshake objects
            // are not touched by this method.
            await lvnyt.ehvvb(this.DisposeLowerLayerAsync).ConfigureAwait(false);
        }

        async Task<int> pbiyo.nluvo()
        {
            // The layer asked is chosen by GetActiveLayer at the moment of the call, so the result
            // depends on whether the handshake has finished.
            return await this.GetActiveLayer().nluvo().ConfigureAwait(false);
        }

        zgxpz<Rebex.Net.ISocket> sylrh.giojh
        {
            get
            {
                // When the lower layer is not sylrh, GetLowerSocketProvider gives kgujt, and that
                // value goes through psvzf and nhpan.
                return erzwe.nhpan(
                    erzwe.psvzf(this.GetLowerSocketProvider(), layer => layer.giojh));
            }
        }

        zgxpz<Socket> sylrh.olsvk
        {
            get
            {
                return erzwe.nhpan(
                    erzwe.psvzf(this.GetLowerSocketProvider(), layer => layer.olsvk));
            }
        }

        /// <summary>
        /// Because of Conditional("DEBUG"), calls to this method are removed from builds without
        /// DEBUG. The constructor leaves isSuppressed false, so the check passes unless a subclass
        /// changes it.
        /// </summary>
        [Conditional("DEBUG")]
        protected void uurvp()
        {
            if (!this.isSuppressed)
            {
                bhymh.yxzar(this.GetType());
            }
        }

        private static int NextInstanceId()
        {
            // The counter starts at zero, so the first instance gets id 1.
            return Interlocked.Increment(ref lastInstanceId);
        }

        private void CreateEntryNodes(dwvzn lowerLayer)
        {
            this.entryNodes = this.entryNodesFactory.luglz(
               lowerLayer,
               this.vnpyc,
               this.log,
               this.settings);

            this.sender = this.entryNodes.lqbrw;
            this.receiver = this.entryNodes.fgevi;
            this.handshake = this.entryNodes.avgrq;
        }

        private zgxpz<sylrh> GetLowerSocketProvider()
        {
            sylrh provider = this.lowerLayer as sylrh;
            // The lower layer is wrapped with ldmfa.pjier only when the cast succeeds.
            return provider != null ? ldmfa.pjier(provider) : zgxpz<sylrh>.kgujt;
        }

        private pbiyo GetActiveLayer()
        {
            // For example, while svjjd is pending this uses lowerLayerSource; once it completes,
            // it uses receiverSource. Either result is then passed through hlupd with ambwu.fiakg.
            return
                (!this.svjjd.IsCompleted ?
                this.lowerLayerSource() :
                this.receiverSource())
                .hlupd(ambwu.fiakg);
        }

        private zgxpz<pbiyo> GetLowerLayer()
        {
            pbiyo layer = this.lowerLayer as pbiyo;
            return layer != null ? ldmfa.pjier(layer) : zgxpz<pbiyo>.kgujt;
        }

        private zgxpz<pbiyo> GetReceiverLayer()
        {
            // Mirrors GetLowerLayer but casts the receiver obtained from the entry nodes.
            pbiyo layer = this.receiver as pbiyo;
            return layer != null ? ldmfa.pjier(layer) : zgxpz<pbiyo>.kgujt;
        }

        private async Task ShutdownLowerLayerAsync()
        {
            this.log.xoote(
                Rebex.LogLevel.Verbose,
                "TLS",
                "Tls13Channel - shutting down lower layer.");
            // The inner await gets the lower layer from lowerLayerTask, and the outer await waits
            // for its ShutdownAsync.
            await (await this.jzqbo
                .ConfigureAwait(false)).ShutdownAsync().ConfigureAwait(false);
        }

        private async Task DisposeLowerLayerAsync()
        {
            this.log.xoote(
                Rebex.LogLevel.Verbose,
                "TLS",
                "Tls13Channel - Disposing LowerLayer.");
            // Unwraps the lower layer the same way as ShutdownLowerLayerAsync, then awaits its
            // DisposeAsync.
            await (await this.jzqbo
                .ConfigureAwait(false)).DisposeAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Used only while the handshake is still pending.
        /// </summary>
        private async Task<int> ReceiveAfterHandshakeAsync(ArraySegment<byte> data)
        {
            await this.handshake.ucpfs.ConfigureAwait(false);
            return await ((xqiyp)this.receiver)
                .ReceiveAsync(data)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Used only while the handshake is still pending; data is handed to the sender only after
        /// ucpfs completes.
        /// </summary>
        private async Task<int> SendAfterHandshakeAsync(ArraySegment<byte> data)
        {
            await this.handshake.ucpfs.ConfigureAwait(false);
            return await this.sender.SendAsync(data).ConfigureAwait(false);
        }
    }
}
