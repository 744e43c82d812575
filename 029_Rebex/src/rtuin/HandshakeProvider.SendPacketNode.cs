/*
 * Creates the node that writes a request's bytes to a send channel and returns the request
 * together with a SendState. The write method is chosen on the first call. A wnalf channel found
 * on the send channel is looped over until all bytes are accepted; otherwise a single plain write
 * is used. Every call is wrapped by fvbco.emgaj with the request's wlgsb and qtaas.
 */
using System;
using System.Threading.Tasks;

namespace rtuin {
    internal static class SendPacketNode {

        /// <summary>
        /// Only the constructor sets IsInitialized, so default(SendState) has it false.
        /// </summary>
        internal struct SendState {
            [ktajh] public knohp Log;
            [ktajh] public tiais SendChannel;
            [ktajh] public wnalf AsyncChannel;
            [ktajh] public bool IsInitialized;

            public SendState(knohp log, tiais sendChannel, wnalf asyncOperationResultChannel) {
                if (log == null)
                    throw new ArgumentNullException("log");
                if (sendChannel == null)
                    throw new ArgumentNullException("sendChannel");

                this.Log = log;
                this.SendChannel = sendChannel;
                this.AsyncChannel = asyncOperationResultChannel;
                this.IsInitialized = true;
            }
        }

        public static Func<aapjw, SendState, tkndg, Task<zxjrf<SendState, rjxdq>>> Create(tiais sendChannel, knohp logger) {
            if (sendChannel == null)
                throw new ArgumentNullException("sendChannel");

            if (logger == null)
                throw new ArgumentNullException("logger");

            // Declared first so the lambda can overwrite this captured variable. Every later call
            // of the returned function reads it and goes straight to the chosen method.
            Func<aapjw, SendState, tkndg, Task<zxjrf<SendState, rjxdq>>> send = null;
            send = (request, state, context) => {
                wnalf asyncChannel = null;
                // Without ddnjz.dlfyr, asyncChannel stays null and SendAsync is chosen.
                if (ddnjz.dlfyr) {
                    // A composite channel is asked for a wnalf part first; only if none is found
                    // is the channel itself cast.
                    var composite = sendChannel as bzjsy;
                    if (composite != null)
                        asyncChannel = composite.lcxdy<wnalf>();
                    if (asyncChannel == null)
                        asyncChannel = sendChannel as wnalf;
                }
                send = (asyncChannel == null) ? (Func<aapjw, SendState, tkndg, Task<zxjrf<SendState, rjxdq>>>)SendPacketNode.SendAsync : SendPacketNode.SendWithResultChannelAsync;
                // The state passed to this first call is ignored; a fresh one is built from the
                // Create arguments.
                var initialState = new SendState(logger, sendChannel, asyncChannel);
                return send(request, initialState, context);
            };

            return (request, state, context) => fvbco.emgaj<zxjrf<SendState, rjxdq>>(send(request, state, context), request.wlgsb, request.qtaas);
        }

        private static async Task<zxjrf<SendState, rjxdq>> SendAsync(aapjw request, SendState state, tkndg context) {
            var data = request.drpki;
            if (data.pnnwh)
                souvs.xwsdp<rjxdq, SendState>(state, request);
            await xntmc.offit(zgxhj.pnofs(state.SendChannel, data), false);
            SendPacketNode.LogPacketSent(state.Log, request);
            return souvs.xwsdp<rjxdq, SendState>(state, request);
        }

        private static async Task<zxjrf<SendState, rjxdq>> SendWithResultChannelAsync(aapjw request, SendState state, tkndg context) {
            var data = request.drpki;
            if (data.pnnwh)
                souvs.xwsdp<rjxdq, SendState>(state, request);

            var channel = state.AsyncChannel;
            var sent = await channel.kvjma((ArraySegment<byte>)data);
            // Sends the unsent tail until the counts reach zytku. With 100 bytes and a first write
            // of 60, the next call sends vgjjl(60), the last 40.
            while (sent < data.zytku)
                sent = sent + await channel.kvjma((ArraySegment<byte>)data.vgjjl(sent));
            SendPacketNode.LogPacketSent(state.Log, request);

            return souvs.xwsdp<rjxdq, SendState>(state, request);
        }

        /// <summary>
        /// Logs at Info only for yxfti, lqigk and dcmrw. For the last two it names the payload when
        /// it has the expected type, and otherwise writes a generic line.
        /// </summary>
        private static void LogPacketSent(knohp log, aapjw request) {
            if (!ghkvo.zrhtp(log, Rebex.LogLevel.Info))
                return;
            switch (request.msudi) {
            case lqlmn.yxfti:
                log.tsbwv(Rebex.LogLevel.Info, "TLS", "CipherSpec:ChangeCipherSpec was sent.");
                break;
            case lqlmn.lqigk:
                switch (request.iblyp.dccjj((object)null)) {
                case bcrir alert: {
                        if (ghkvo.zrhtp(log, Rebex.LogLevel.Info))
                            ghkvo.hthnr(log, Rebex.LogLevel.Info, "TLS", "Alert:{0} was sent.", alert.epcha());
                        break;
                    }
                default:
                    log.tsbwv(Rebex.LogLevel.Info, "TLS", "Alert:Alert was sent.");
                    break;
                }
                break;
            case lqlmn.dcmrw:
                switch (request.iblyp.dccjj((object)null)) {
                case hzxco message: {
                        if (ghkvo.zrhtp(log, Rebex.LogLevel.Info))
                            ghkvo.hthnr(log, Rebex.LogLevel.Info, "TLS", "HandshakeMessage:{0} was sent.", message.tappr);
                        break;
                    }
                default:
                    log.tsbwv(Rebex.LogLevel.Info, "TLS", "HandshakeMessage:HandshakeMessage was sent.");
                    break;
                }
                break;
            }
        }
    }
}
