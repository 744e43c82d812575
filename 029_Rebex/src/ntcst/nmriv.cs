/*
 * Turns a blocking iohti socket into a Task-based channel: receive and send run the blocking pkevc
 * and ymwag calls inside lsvcx.nhjlo, with channelState calls before and after each operation. The
 * socket's timeout is set to infinite at construction. Interrupted, aborted and would-block
 * errors, as well as a disposed socket, make a receive report 0 bytes. Disposal shuts down the
 * send side, then hands the socket to ReleaseSocket through channelState, swallowing exceptions
 * from either step.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ntcst
{

    sealed class nmriv : kbhjd, yygpu, kdind, IDisposable, IAsyncDisposable, xrnax, iipkb, bumgg
    {
        /// <summary>
        /// Codes read through oxbjx.hhyxr that a receive turns into a 0-byte result instead of an
        /// exception.
        /// </summary>
        const int WsaInterrupted = 10004;
        const int OperationAborted = 995;
        const int WsaWouldBlock = 10035;
        readonly vsixg<nmriv> channelState;
        iohti socket;

        public nmriv(iohti socket)
        {
            if (socket == null)
                throw new ArgumentNullException("socket");

            this.socket = socket;
            // Blocking calls on the wrapped socket wait without a time limit.
            this.socket.qymsc = Timeout.Infinite;
            channelState = new vsixg<nmriv>();
        }

        public void Dispose()
        {
            DisposeAsync().AsTask().Wait();
        }

        public ValueTask DisposeAsync()
        {
            return DisposeCoreAsync();
        }

        public Task<int> rbirh(ArraySegment<byte> buffer)
        {
            // The lambda reads socket through Owner when the work runs, not when rbirh is called.
            var state = new { Owner = this, Buffer = buffer };

            channelState.rquoh();
            // ctexf is paired with musir in the finally, so it is undone whether the read returns,
            // maps an error to 0 or throws.
            channelState.ctexf();

            return lsvcx.nhjlo(() =>
            {
                try
                {
                    return state.Owner.socket.pkevc(state.Buffer.Array, state.Buffer.Offset, state.Buffer.Count, SocketFlags.None);
                }
                catch (SocketException ex)
                {
                    var errorCode = oxbjx.hhyxr(ex);
                    if (errorCode == WsaInterrupted || errorCode == OperationAborted || errorCode == WsaWouldBlock)
                        return 0;

                    throw;
                }
                catch (ObjectDisposedException)
                {
                    return 0;
                }
                finally
                {
                    state.Owner.channelState.musir();
                }
            });
        }

        public Task<int> uwunt(ArraySegment<byte> buffer)
        {
            var state = new { Owner = this, Buffer = buffer };

            channelState.rquoh();
            channelState.fmmna();
            // fmmna and oebvg run before the send and kngfk after it in every outcome; send errors
            // pass through without any code mapping.
            channelState.oebvg();

            return lsvcx.nhjlo(() =>
            {
                try
                {
                    return state.Owner.socket.ymwag(state.Buffer.Array, state.Buffer.Offset, state.Buffer.Count, SocketFlags.None);
                }
                finally
                {
                    state.Owner.channelState.kngfk();
                }
            });
        }

        public Task wbixh()
        {
            channelState.rquoh();
            return ShutdownOnce();
        }

        public override string ToString()
        {
            channelState.rquoh();
            return iifix.pwsfm("Channel Info: {0}", channelState);
        }

        /// <summary>
        /// Shutdown runs first because ShutdownSend reads the socket field that ReleaseSocket
        /// clears; release is still attempted when shutdown throws.
        /// </summary>
        async ValueTask DisposeCoreAsync()
        {
            try { await ShutdownOnce().ConfigureAwait(false); } catch (Exception) { }
            try { await channelState.umxdf(ReleaseSocket).ConfigureAwait(false); } catch (Exception) { }
        }

        Task ShutdownOnce()
        {
            return channelState.uusbe(ShutdownSend);
        }
        Task ReleaseSocket()
        {
            // Interlocked.Exchange hands the socket to exactly one caller, and any later call sees
            // null and returns. The socket is disposed through IDisposable when it implements it,
            // otherwise through glthn.
            var current = System.Threading.Interlocked.Exchange(ref socket, null);
            if (current == null)
                return Task.CompletedTask;

            var disposable = current as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            else
                current.glthn();

            return Task.CompletedTask;
        }
        Task ShutdownSend()
        {
            socket.xxdms(SocketShutdown.Send);

            return Task.CompletedTask;
        }

        public bzxfe<iohti> lazln => yqzam.wtdrc<iohti>(socket);
        public bzxfe<Socket> fwsak => bzxfe<Socket>.zgvqo;
        int bumgg.qymsc { get => socket.qymsc; set => socket.qymsc = value; }
        bool bumgg.affvm(int microSeconds) => socket.vglht(microSeconds, qnrvu.rjzta);
        /// <summary>
        /// Synchronous counterpart of rbirh with the same error mapping and the same ctexf and
        /// musir pairing.
        /// </summary>
        int bumgg.ucqhs(byte[] buffer, int offset, int size)
        {
            channelState.rquoh();
            channelState.ctexf();

            try
            {
                return socket.pkevc(buffer, offset, size, SocketFlags.None);
            }
            catch (SocketException ex)
            {
                var errorCode = oxbjx.hhyxr(ex);
                if (errorCode == WsaInterrupted || errorCode == OperationAborted || errorCode == WsaWouldBlock)
                    return 0;

                throw;
            }
            catch (ObjectDisposedException)
            {
                return 0;
            }
            finally
            {
                channelState.musir();
            }
        }

        /// <summary>
        /// Synchronous counterpart of uwunt, with the same calls before and after the send.
        /// </summary>
        int bumgg.refjx(byte[] buffer, int offset, int size)
        {
            channelState.rquoh();
            channelState.fmmna();
            channelState.oebvg();

            try
            {
                return socket.ymwag(buffer, offset, size, SocketFlags.None);
            }
            finally
            {
                channelState.kngfk();
            }
        }

        /// <summary>
        /// Blocks until the shutdown and socket release have finished.
        /// </summary>
        void bumgg.glthn()
        {
            Dispose();
        }
    }
}
