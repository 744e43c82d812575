/*
 * Shuts a session down asynchronously and turns the exception that ended it into what the closing
 * step receives. tpakl lets only one caller run the teardown: it stops packet processing, disposes
 * any running negotiation and authentication, waits for the main, read and write tasks, releases
 * compression, MAC and other resources, and finally signals lgour. zmhug logs recognized socket
 * errors, and svfwb errors with wnayv set, and maps them to dygwr when the reason is owtjp, so an
 * ordinary disconnect is not reported as a failure. qnaza raises the closed event, and two small
 * nested types hold paired values and buffered state.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace tvxml {
    internal abstract partial class bnfny : gmxay, IAsyncDisposable {

        /// <summary>
        /// wdgcs runs first; finalization is suppressed only after it completes, so a faulting
        /// wdgcs leaves the finalizer registered.
        /// </summary>
        public async ValueTask DisposeAsync() {
            await wdgcs().ConfigureAwait(false);
            GC.SuppressFinalize(this);
        }

        private async Task tpakl(CancellationToken cancellationToken) {
            var traceLevel = (fqkvi)20;
            // When tweip returns false another caller already owns the teardown, so this call just
            // waits on xksbg until that one finishes.
            if (!lgour.tweip()) {
                await lgour.xksbg.ConfigureAwait(false);
                return;
            }
            try {
                try {
                    //
                    // zastavi zpracovani paketu
                    await xusko(null, echbs.ezbrc).ConfigureAwait(false);
                    // The fields are copied into locals before any waiting, so the objects
                    // released later are the ones present when shutdown began, even if the fields
                    // change meanwhile.
                    var decompressor = xufly;
                    var compressor = kyyla;
                    var inboundMac = qojzk;
                    var outboundMac = enqgh;
                    var authenticated = ocuxf;
                    // vytvorim seznam vlaken, na ktere budu cekat
                    List<Task> pendingTasks = null;
                    // Only unfinished tasks are collected; pendingTasks stays null until usels
                    // adds one, and with nothing added the combined wait below is skipped.
                    Task mainTask = mtfgx;
                    if (!mainTask.IsCompleted) usels(ref pendingTasks, mainTask);
                    // pockat na asynchronni negotiate, kdyby byla spoustena
                    var negotiation = hmagm;
                    // The negotiation is disposed before its jzfqk task is awaited so that the
                    // task can end; a failure of that task is ignored and the end of the wait is
                    // always traced.
                    if (negotiation != null) {
                        await negotiation.DisposeAsync().ConfigureAwait(false);
                        try {
                            await negotiation.jzfqk.ConfigureAwait(false);
                        } catch {
                        } finally {
                            bjmsy(traceLevel, "Waiting for Negotiation task completion. END");
                        }
                    }
                    var authentication = uokou;
                    if (authentication != null) {
                        await authentication.DisposeAsync().ConfigureAwait(false);
                    }
                    // pockat na dokonceni vlakna cteni
                    if (!zlerr.IsCompleted) usels(ref pendingTasks, zlerr);
                    // pockat na dokonceni vlakna zapisu
                    if (!lgour.tnawu.IsCompleted) usels(ref pendingTasks, lgour.tnawu);
                    // Failure or cancellation of the awaited tasks is swallowed so that teardown
                    // still goes on to release the resources below.
                    try {
                        // pockat az se vsechna vlakna ukonci
                        if (pendingTasks != null) await hcrrp.utkek(pendingTasks).ConfigureAwait(false);
                    } catch (OperationCanceledException) {
                    } catch (Exception) {
                    }
                    //
                    // uvolneni zdroju
                    //
                    decompressor?.tinxt();
                    compressor?.tinxt();
                    inboundMac?.Dispose();
                    outboundMac?.Dispose();
                    //
                    giwfj.Dispose();
                    ephiw.Dispose();
                    xziou.Dispose();
                    //
                    if (authenticated != null) {
                        await authenticated.DisposeAsync().ConfigureAwait(false);
                    }
                    gtghs.Dispose();
                } catch (Exception) {
                }
            } finally {
                // Runs even when a step above throws, so owqfg is reached on every path that got
                // past the tweip check.
                lgour.owqfg();
            }
        }

        /// <summary>
        /// The mapped value, not the raw exception, goes to xpzaq; a dygwr result means the close
        /// carries no error.
        /// </summary>
        private async Task xusko(Exception exception, echbs reason) {
            //
            uhxue<Exception> transformed = zmhug(exception, reason);
            await xpzaq(transformed, false, false).ConfigureAwait(false);
        }

        /// <summary>
        /// Errors are filtered only for the owtjp reason; for any reason other than kiwcd and
        /// owtjp, the given exception is returned unchanged, including null.
        /// </summary>
        private uhxue<Exception> zmhug(Exception exception, echbs reason) {
            //
            if (reason == echbs.kiwcd) {
                // jen k zavreni z uzivatelskeho pozadavku
                return uhxue<Exception>.dygwr;
            }
            //
            if (reason == echbs.owtjp) {
                //
                if (exception is SocketException socketException) {
                    //
                    string message = null;
                    // For example, code 10054 builds "Connection was forcibly closed by the"
                    // followed by zchvl, which is logged at level gcajx and yields dygwr; a code
                    // not listed leaves message null and falls through to the checks below.
                    switch (kimzl.kbvan(socketException)) {
                        case 10060:
                            message = "Connection timed out.";
                            break;
                        case 10058:
                            message = "Connection already closed.";
                            break;
                        // Codes 995 and 10053 share one message.
                        case 995:   //WSA_OPERATION_ABORTED
                        case 10053: //WSAECONNABORTED
                            message = "Connection aborted.";
                            break;
                        case 10054: //WSAECONNRESET
                            message = $"Connection was forcibly closed by the {zchvl}.";
                            break;
                        case 10004: //WSAEINTR
                            message = "Connection terminated.";
                            break;
                    }
                    //
                    if (message != null) {
                        // prostup ErrorHandlerem
                        bjmsy((fqkvi)gcajx, $"Stopped receiving packets. {message}");
                        return uhxue<Exception>.dygwr;
                    }
                }
                // An svfwb counts as an expected stop only when its wnayv flag is set; otherwise
                // it is returned as the error.
                if (exception is svfwb handlerException) {
                    if (handlerException.wnayv) {
                        // prostup ErrorHandlerem
                        bjmsy((fqkvi)gcajx, "Stopped receiving packets.");
                        return uhxue<Exception>.dygwr;
                    }
                }
            }
            return (uhxue<Exception>)exception;
        }

        // notifies the owner that we have permanently closed the session
        protected virtual void qnaza(Exception reason) {
            // Exceptions thrown by event handlers are logged at level 40 and not rethrown, so a
            // faulty subscriber cannot break the close.
            try {
                zopxl?.Invoke(this, new qupdf<Exception>(reason));
            } catch (Exception handlerException) {
                ybwed((fqkvi)40, "Error while raising 'Closed' event: {0}", handlerException);
            }
        }

        /// <summary>
        /// Wraps any exception in an svfwb built with false and mewtz.bynwr, keeping its message
        /// and the original as the inner exception.
        /// </summary>
        private static readonly Func<Exception, Exception> shotp = e => new svfwb(false, mewtz.bynwr, e.Message, e);

        //
        private static readonly Task gapqc =
            hcrrp.zwvfs(new InvalidOperationException("Session not started!"));

        /// <summary>
        /// Pairs a pqpph with a gogax in one value.
        /// </summary>
        private struct yvuti {
            [tzvij]
            public pqpph ggtfq;
            [tzvij]
            public gogax ivumx;
            public yvuti(pqpph ggtfq, gogax ivumx) {
                this.ggtfq = ggtfq;
                this.ivumx = ivumx;
            }
        }

        /// <summary>
        /// Holds two byte buffers and an error; ipyeq reports whether an error has been recorded.
        /// </summary>
        private class vhnsx {
            /// <summary>
            /// wniaq is the value the constructor gives vxsqq, while both buffers start as vgorb.
            /// </summary>
            private const int wniaq = -1;
            [tzvij]
            mepqk<byte> zurig;
            [tzvij]
            mepqk<byte> wcxfl;
            int wukod;
            Exception gdsat;
            public vhnsx() {
                this.wcxfl = mepqk<byte>.vgorb;
                this.zurig = mepqk<byte>.vgorb;
                this.vxsqq = wniaq;
            }
            public int vxsqq { get => wukod; private set => wukod = value; }
            public Exception wxewi { get => gdsat; private set => gdsat = value; }
            public mepqk<byte> vswoj { get => zurig; }
            public mepqk<byte> ibany { get => wcxfl; }
            public bool ipyeq() {
                return wxewi != null;
            }
            /// <summary>
            /// Replaces both buffers and the error together, so a call without an error clears one
            /// stored earlier.
            /// </summary>
            public void wiofd(mepqk<byte> first, mepqk<byte> second, int count, Exception error = null) {
                this.wcxfl = second;
                this.zurig = first;
                this.wxewi = error;
            }
        }
    }
}
