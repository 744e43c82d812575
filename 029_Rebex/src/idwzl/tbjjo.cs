/*
 * Keeps the table of open channels for an "ssh-connection" service, keyed by channel number, and
 * hands port-forwarding queries to the forwarding object given at construction. Channel numbers
 * are reserved with a null placeholder by vcnsm, filled in by cipad, and closed and disposed
 * through uaiqe. zotxx swaps the table for null and closes every channel in it. After that, the
 * members that read the table treat null as empty and return an empty array, false or a completed
 * task.
 */
namespace idwzl {
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using Rebex;
    using Rebex.Net;

    internal abstract class tbjjo : scatu {
        public override string hbovb {
            get {
                return "ssh-connection";
            }
        }

        public override ihozz[] grcxm() {
            var current = this.channels;

            // The table is null after shutdown. A null or empty table returns the shared empty
            // array, so no new array is allocated.
            if (current != null && current.Values.Count != 0) {
                return current.Values.Cast<ihozz>()
                    .ToArray();
            }

            return scatu.duduc;
        }

        private sdspc<int, yeeac> channels;

        protected tbjjo(kmcve forwarding, pniiu session) : base(session) {
            this.channels = new sdspc<int, yeeac>();
            this.forwarding = forwarding;
        }

        internal int vcnsm() {
            for (; ; ) {
                // The counter starts at 0, so the first number handed out is 1.
                var candidate = Interlocked.Increment(ref this.lastChannelNumber);

                // When the counter overflows, for example from int.MaxValue to int.MinValue, it is
                // reset to 0 and the loop retries. CompareExchange leaves the counter alone if
                // another thread has already moved it.
                if (candidate < 0) {
                    Interlocked.CompareExchange(ref this.lastChannelNumber, 0, candidate);
                    continue;
                }

                // Reserves the number with a null placeholder. If the number is still in use, for
                // instance after a wrap-around, the loop tries the next one.
                var added = this.channels.mvpqx(candidate, null);

                if (added) {
                    return candidate;
                }
            }
        }

        internal void cipad(int channelNumber, yeeac channel) {
            // Replaces the null placeholder left by vcnsm with the real channel.
            this.channels[channelNumber] = channel;
        }

        internal uybxl<bool> uaiqe(int channelNumber) {
            var current = this.channels;

            if (current == null) {
                return dwxsl.gelhn;
            }

            yeeac channel;
            var exists = current.xwuqa(channelNumber, out channel);

            // A number missing from the table is treated as a protocol error. A number that was
            // reserved but never filled in produces a completed result and nothing is closed.
            if (!exists) {
                throw new SshException(true, zkluw.srvih, buqhy.hzwmp("Channel {0} does not exist.", channelNumber));
            }

            if (channel != null) {
                this.emjsc.etnjc(LogLevel.Debug, "Removed channel {0}.", channel.comxx);
            }

            if (channel != null) {
                return this.CloseChannelAsync(channel);
            }

            return dwxsl.gelhn;
        }

        async uybxl<bool> CloseChannelAsync(yeeac channel) {
            try {
                // A failed shutdown is only logged, so the disposal below still runs.
                await cibgh.qxheh(channel.hmcis(), false);
            }
            catch (Exception ex) {
                this.emjsc.etnjc(LogLevel.Error, "Channel.ShutdownAsync failed with exception: {0}", ex);
            }

            await cibgh.qxheh(channel.fjvuz(), false);

            return true;
        }

        protected bool oxfmj(int channelNumber, out yeeac channel) {
            var current = this.channels;

            if (current == null) {
                channel = null;
                return false;
            }

            return current.TryGetValue(channelNumber, out channel);
        }

        protected async uasit kcvhd(uasit task, vrked requestType, int channelNumber) {
            try {
                await cibgh.qxheh(task, false);
            }
            catch (Exception ex) {
                this.emjsc.mlnhl(LogLevel.Error, "Processing of '{0}' failed with exception: {1}", nydje.mplcl(requestType), ex);
            }

            // For this request type the channel is removed once the task has finished, whether or
            // not it failed.
            if (requestType == vrked.rxzra) {
                await cibgh.gkcfi<bool>(this.uaiqe(channelNumber), false);
            }

            // Awaits the same task again, which is now finished, so its outcome reaches the caller
            // after the logging and removal above.
            await cibgh.qxheh(task, false);
        }

        override protected async uasit zotxx() {
            this.emjsc.xotru(LogLevel.Debug, "Shutting down session.");

            var shared = this.channels;
            if (shared != null) {
                // Only the caller whose exchange returns the table closes its channels. A
                // concurrent caller gets null and skips the loop.
                var taken = Interlocked.CompareExchange(ref this.channels, null, shared);

                if (taken != null) {
                    foreach (var channel in taken.Values) {
                        if (channel == null) {
                            continue;
                        }

                        this.emjsc.etnjc(LogLevel.Debug, "Shutting down channel {0}.", channel.comxx);

                        // Channels are closed one after another, each being shut down and then
                        // disposed.
                        await cibgh.gkcfi<bool>(this.CloseChannelAsync(channel), false);
                    }

                    this.emjsc.xotru(LogLevel.Debug, "Removing all channels.");
                    taken.Clear();
                }
            }
        }

        private readonly kmcve forwarding;

        private int lastChannelNumber;

        /// <summary>
        /// These members only pass their arguments on to the forwarding object and return its
        /// result.
        /// </summary>
        internal rkysm tubzz(string first, string second, out string result) {
            return this.forwarding.wdyaa(first, second, out result);
        }

        protected uybxl<quidn<fevry, rkysm>> ckpdi(string host, int port) {
            return this.forwarding.dsgxd(host, port);
        }

        protected bool uzuia(string host, int port) {
            return this.forwarding.ffajo(host, port);
        }

        protected bool dazbv(Socket socket, out int port) {
            return this.forwarding.bxtde(socket, out port);
        }

        protected void xkego(EndPoint endPoint, int port) {
            this.forwarding.msmry(endPoint, port);
        }

        protected bhwsd uklwh(Socket socket, int port) {
            return this.forwarding.yxjmc(socket, port);
        }

        internal object fmclf() {
            return this.forwarding.pabgm();
        }
    }
}
