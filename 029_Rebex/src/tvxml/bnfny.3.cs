/*
 * Drives the receive side of an SSH session and its shutdown: parsing the peer's identification
 * line, framing and dispatching binary packets, and sending a disconnect before the session stops.
 * ReceiveIdentificationAsync and ProcessSafeAsync both read from the shared buffer qojzk. They
 * return either zero, meaning the session is stopping, or a count of bytes that must be buffered
 * before the next call. The pending packet length akvnv carries over between ProcessSafeAsync
 * calls, and the lock qyijs guards the stored identification bytes ymtym and the state field
 * bhgyq. The disconnect methods all end by calling xusko or DisposeAsync, even when sending the
 * disconnect message fails.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using tvxml;
namespace tvxml
{
    abstract partial class bnfny : gmxay, IAsyncDisposable
    {
        /// <summary>
        /// Processes at most one packet per call. It returns the full packet length while that
        /// packet is incomplete, kyyla.shgsv after a packet is handled successfully, and 0 once the
        /// session is closed or stopping. Any exception is logged, answered with a disconnect
        /// message where appropriate, and ends with xusko, so no exception leaves this method.
        /// </summary>
        async ValueTask<int> ProcessSafeAsync()
        {
            Exception error = null;
            svfwb sessionError = null;
            // Holds the packet type only while bntlm runs, so the generic catch can name the
            // packet that failed; 0 means no packet was being dispatched.
            cybtr packetType = 0;
            try
            {
                switch (cxldq())
                {
                    // A closed session reads nothing further; returning 0 reports that processing
                    // is over.
                    case qjyre.kicho:
                        bjmsy((LogLevel)gcajx, "Session closed.");
                        return 0;
                    case qjyre.evoyh:
                        return await qwnvt().ConfigureAwait(false);
                    default:
                        {
                            var buffer = qojzk.efotc();
                            var offset = qojzk.uptgn;
                            // akvnv stays nonzero between calls while a packet's bytes are still
                            // arriving, so the length header is decoded only once per packet; it
                            // is reset to 0 after a packet is handled successfully.
                            if (akvnv == 0)
                            {
                                var lengthSize = kyyla.auzrb(
                                    buffer, offset,
                                    kyyla.shgsv);
                                akvnv = kyyla.vqmpc(
                                    buffer, offset,
                                    lengthSize);
                                // Both length checks run before any payload is touched, so an
                                // oversized or truncated length ends the session with mewtz.tccty
                                // instead of causing an allocation or an out-of-range read.
                                if (akvnv > mswvj)
                                {
                                    throw new svfwb(
                                        false,
                                        mewtz.tccty,
                                        shyef.sbrqz(
                                            "Received packet is too long ({0} bytes).",
                                            akvnv)).aimos();
                                }
                                if (akvnv < kyyla.shgsv)
                                {
                                    throw new svfwb(
                                        false,
                                        mewtz.tccty,
                                        shyef.sbrqz(
                                            "Received packet is too short ({0} bytes).",
                                            akvnv)).aimos();
                                }
                            }
                            // For example, if akvnv is 100 and 60 unread bytes are buffered (pgqpk
                            // minus uptgn), the method returns 100 and nothing is consumed, so the
                            // next call retries with the same offset and the stored length.
                            if (akvnv > qojzk.pgqpk - qojzk.uptgn)
                            {
                                return akvnv;
                            }
                            int sequence;
                            byte[] payload;
                            // Decodes the akvnv bytes at the offset into a payload array and its
                            // usable length.
                            var payloadLength = kyyla.uvfqc(
                                new ArraySegment<byte>(
                                    buffer, offset,
                                    akvnv),
                                out payload);
                            hwwps result;
                            // hwjbi reads the payload only inside this scope; the sequence number
                            // is captured and the packet's bytes are consumed with rnsfv before
                            // dispatching, so the buffer offset has already moved past this packet
                            // while bntlm runs.
                            using (hwjbi.wpkod(tsajv.hrcak(
                                        payload, 0,
                                        payloadLength)))
                            {
                                sequence = kyyla.acepb;
                                qojzk.rnsfv(akvnv);
                                result = await bntlm(
                                    hwjbi,
                                    packetType = (cybtr)hwjbi.
                                        dcvlr(),
                                    sequence).
                                    ConfigureAwait(
                                        false);
                                // Cleared after a successful dispatch so a later failure is not
                                // attributed to this packet.
                                packetType = 0;
                            }
                            switch (result)
                            {
                                case hwwps.bnoqg:
                                    {
                                        ybwed(
                                            (LogLevel)gcajx,
                                            "Stopping session. Disconnect requested by the {0}.",
                                            zchvl);
                                        break;
                                    }
                                case hwwps.cbylu:
                                    {
                                        bjmsy(
                                            (LogLevel)gcajx,
                                            "Stopping session. Unexpected SSH packet received.");
                                        break;
                                    }
                                // The only result that keeps the session running: it clears the
                                // stored length so the next call decodes a fresh header, and asks
                                // for kyyla.shgsv bytes.
                                case hwwps.syydu:
                                    {
                                        akvnv = 0;
                                        return kyyla.shgsv;
                                    }
                                default:
                                    {
                                        ybwed(
                                            LogLevel
                                                .Error,
                                            "Stopping session. Unexpected result {0}.",
                                            result);
                                        break;
                                    }
                            }
                            // Every other result stops the session without an error object and
                            // returns 0.
                            await xusko(null, echbs.owtjp).
                                ConfigureAwait(false);
                            return 0;
                        }
                }
            }
            catch (svfwb
                ex)
            {
                sessionError = ex;
                error = sessionError;
                // Errors with wnayv set are not logged here; kiucd chooses between logging only
                // the message and logging the message plus the full exception.
                if (!sessionError.wnayv)
                {
                    if (sessionError.kiucd)
                    {
                        bjmsy(
                            LogLevel.Error,
                            error.Message);
                    }
                    else
                    {
                        tqaas(
                            LogLevel.Error,
                            "{0} Error: {1}",
                            error.Message,
                            error);
                    }
                }
            }
            catch (Exception
                ex)
            {
                error = ex;
                // packetType is nonzero only if the failure happened inside bntlm, so the log can
                // name the packet type through crlaa.bnsqr.
                if (packetType == 0)
                {
                    ybwed(
                        LogLevel.Error,
                        "Error while processing packet: {0}",
                        error);
                }
                else
                {
                    tqaas(
                        LogLevel.Error,
                        "Error while processing packet {0}: {1}",
                        crlaa.bnsqr(packetType),
                        error);
                }
            }

            try
            {
                // A session error with ygsyh sends its own message and reason. Any other error
                // except a SocketException, including an svfwb without ygsyh, sends the generic
                // "Internal server error." with mewtz.zmnuv. A socket failure sends nothing.
                if (sessionError?.ygsyh == true)
                {
                    await yzfxp(
                        sessionError.Message,
                        sessionError.qtzdr).ConfigureAwait(false);
                }
                else if (!(error is SocketException))
                {
                    await yzfxp("Internal server error.",
                        mewtz.zmnuv).
                        ConfigureAwait(false);
                }
            }
            catch (svfwb nestedError)
            {
                // Failures while sending the disconnect are only logged, so the stop below always
                // runs.
                if (!nestedError.wnayv)
                {
                    ybwed(
                        LogLevel.Error,
                        "Nested error in ProcessSafeAsync exception handler: {0}",
                        nestedError);
                }
            }
            catch (Exception nestedException)
            {
                ybwed(
                    LogLevel.Error,
                    "Nested error in ProcessSafeAsync exception handler: {0}",
                    nestedException);
            }

            // Stops the session with the original error, whatever happened while sending the
            // disconnect.
            await xusko(error, echbs.owtjp).
                ConfigureAwait(false);
            return 0;

        }
        /// <summary>
        /// Reads the peer's identification line, which ends at LF with an optional CR before it,
        /// and checks that it is an SSH 2.0-compatible version. Returns one more than the buffered
        /// count while no LF has arrived, and kyyla.shgsv once the line has been accepted and the
        /// handshake started.
        /// </summary>
        async ValueTask<int> ReceiveIdentificationAsync()
        {
            var data = qojzk.ltdpu();
            data = data.eubzq(0, qojzk.pgqpk);
            var lineEnd = data.ectaf((byte)10);
            var lineMissing = lineEnd < 0;
            if (lineMissing)
            {
                // A buffer that reaches ymtwg bytes with no LF is rejected, so an endless line
                // cannot keep growing the buffer.
                if (qojzk.pgqpk >= ymtwg)
                {
                    var tooLongMessage = "Invalid SSH identification string (too long).";
                    bjmsy(
                        (LogLevel)gcajx,
                        tooLongMessage);
                    var tooLongError = new svfwb(
                        true,
                        mewtz.oramg,
                        tooLongMessage);
                    tooLongError.slabn();
                    throw tooLongError;
                }

                // Asks for at least one more byte than is currently buffered.
                return qojzk.pgqpk + 1;
            }

            string identification = null;
            byte[] identificationBytes = null;
            var recognized = false;
            // A line of three bytes or fewer before the LF cannot hold "SSH-" and falls through to
            // the unknown-protocol error.
            if (lineEnd > 3)
            {
                var length = lineEnd;
                // Strips a CR just before the LF, so identificationBytes and the decoded string
                // hold only the text of the line.
                if (qojzk[length - 1] == 13)
                {
                    length--;
                }

                identificationBytes = qojzk.hnrid(length);
                identification = hnxfo.rfrgm(
                    System.Text.Encoding.UTF8,
                    identificationBytes,
                    0,
                    length);
                if (identification.StartsWith("SSH-"))
                {
                    // Skips the line terminator. For "SSH-2.0-x\r\n", lineEnd is 10 and length is
                    // 9, so 2 bytes are skipped; with a bare LF, lineEnd + 1 - length is 1.
                    qojzk.rnsfv(lineEnd + 1 - length);
                    recognized = true;
                }
            }

            // Any line that does not start with "SSH-" is rejected at once; earlier non-SSH lines
            // are not skipped.
            if (!recognized)
            {
                var unknownMessage =
                  "Invalid SSH identification string (unknown protocol).";
                bjmsy(
                  (LogLevel)gcajx,
                  unknownMessage);
                var unknownError = new svfwb(
                  true,
                  mewtz.oramg,
                  unknownMessage);
                unknownError.slabn();
                throw unknownError;
            }
            // The raw identification bytes are kept under the session lock.
            lock (qyijs)
            {
                ymtym = identificationBytes;
            }
            var remoteVersion = identification;
            ybwed(
                LogLevel.Debug,
                "Remote SSH version: {0}",
                remoteVersion);
            // Only "SSH-1.99-" and "SSH-2.0-" prefixes are accepted, compared ordinally; all other
            // versions end the session with mewtz.oramg.
            if (!remoteVersion.StartsWith(
              "SSH-1.99-",
                StringComparison.Ordinal) &&
              !remoteVersion.StartsWith(
                  "SSH-2.0-",
                StringComparison.Ordinal))
            {
                ybwed(
                  (LogLevel)gcajx,
                 "Unsupported SSH protocol version '{0}'.",
                 remoteVersion);
                var versionError = new svfwb(
                  true,
                  mewtz.oramg,
                  "Unsupported SSH protocol version.");
                versionError.slabn();
                throw versionError;
            }
            // The state moves to bvbdc before hvvrc and vqtpc run, so both see the session already
            // past identification.
            lock (qyijs)
            {
                bhgyq = qjyre.bvbdc;
            }
            hvvrc(remoteVersion);
            await vqtpc().ConfigureAwait(false);
            return kyyla.shgsv;
        }

        /// <summary>
        /// vqtpc returns an object whose jzfqk is itself awaitable; awaiting both completes only
        /// when jzfqk completes.
        /// </summary>
        async Task RunHandshakeAsync()
        {
            await (await vqtpc().ConfigureAwait(false)).jzfqk.
                ConfigureAwait(false);
        }

        /// <summary>
        /// Tries to send the disconnect and logs any failure at Debug level only, then stops the
        /// session with a new svfwb built from the same reason and description.
        /// </summary>
        async ValueTask SendDisconnectAndStopSessionCoreAsync(
            string description, mewtz reason)
        {
            try
            {
                await yzfxp(description, reason).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                ybwed(
                    LogLevel.Debug,
                    "Unexpected exception in SendDisconnectAndStopSessionCoreAsync-SendDisconnectAsync: {0}",
                    ex);
            }

            await xusko(
                new svfwb(true, reason, description).
                slabn(),
                echbs.kiwcd).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends the disconnect in the form the current state allows: state 0 writes the
        /// description as raw ASCII bytes, states 2 to 4 send a jaxyj message, and other states
        /// send nothing. Both sends happen only when lgour.ggqvk() returns true.
        /// </summary>
        async ValueTask SendDisconnectCoreAsync(
            mewtz reason,
            string description)
        {
            var state = cxldq();
            // Returns before the try, so lgour.poivu is not called when the session is already
            // closed or lgour.icjfe is set.
            if (state == qjyre.kicho || lgour.icjfe)
            {
                return;
            }

            try
            {
                try
                {
                    if ((int)state == 0)
                    {
                        var data = Encoding.ASCII.GetBytes(description);
                        if (lgour.ggqvk())
                        {
                            await ((upgvv)fbwmx).glzdy(
                                new ArraySegment<byte>(data, 0, data.Length)).
                                ConfigureAwait(false);
                        }
                    }
                    else if ((int)state >= 2 && (int)state <= 4)
                    {
                        // The reason is carried only in this message form; the raw state-0 write
                        // sends just the description text.
                        var message = new jaxyj(reason, description);
                        if (lgour.ggqvk())
                        {
                            await soaig(message).ConfigureAwait(false);
                        }
                    }
                }
                catch (ObjectDisposedException)
                {
                    bjmsy(
                        LogLevel.Debug,
                        "Disconnect message not sent, session already closed.");
                }
                catch (SocketException ex)
                {
                    // Code 10053 is treated like an already closed session and only logged; any
                    // other code is rethrown as a new SocketException with that code.
                    int errorCode = kimzl.kbvan(ex);
                    if (errorCode != 10053)
                    {
                        throw new SocketException(errorCode);
                    }
                    bjmsy(
                        LogLevel.Debug,
                        "Disconnect message not sent, session already closed.");
                }
                catch (svfwb)
                {
                    // Session errors pass through unlogged so callers can apply their own wnayv
                    // and ygsyh handling.
                    throw;
                }
                catch (Exception ex)
                {
                    ybwed(
                        LogLevel.Error,
                        "Unexpected exception in SendDisconnectAsync: {0}",
                        ex);
                    throw;
                }
            }
            finally
            {
                // Runs on every path that enters the try, whether the send succeeds, is skipped,
                // or throws.
                lgour.poivu(null);
            }
        }

        /// <summary>
        /// Sends a normal "Session closed." disconnect with mewtz.zmnuv, logs any failure instead
        /// of rethrowing it, and then always disposes the session.
        /// </summary>
        async Task CloseAsync()
        {
            try
            {
                var disconnect = yzfxp(
                    "Session closed.",
                    mewtz.zmnuv).
                    ConfigureAwait(false);
                await disconnect;
            }
            catch (Exception ex)
            {
                ybwed(
                    LogLevel.Error,
                    "Error while calling SendDisconnectAsync: {0}",
                    ex);
            }

            await DisposeAsync().ConfigureAwait(false);
        }
    }
}
