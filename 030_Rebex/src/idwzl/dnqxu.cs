/*
 * Receives a YMODEM batch as a state machine that repeated warkr calls drive. The rkhog state
 * sends the start byte ('C', or 'G' when streaming). The hhqnm state reads and parses the packet-0
 * header, nlgba reads numbered data blocks into the stream diwrq, and zqhad is final. Each call
 * returns -1 when bvlzc fails, 0 when the caller's timeout runs out while waiting, and 1 after any
 * step. The bytvf handler gets a shutn event for each header, block, finished file, batch end and
 * failure, and the action it sets decides whether a file is written or the transfer stops. The
 * file name, byte counters and fileCount persist between calls and are copied into every event.
 */
using System;
using Rebex;
using Rebex.TerminalEmulation;

namespace idwzl;

internal class dnqxu : uyxsg
{
    /// <summary>
    /// Before the first file, 10 start retries are allowed; the 11th attempt throws a
    /// TerminalException.
    /// </summary>
    private const int MaxStartAttempts = 10;

    /// <summary>
    /// Receives every shutn event raised through Notify.
    /// </summary>
    protected readonly bytvf wfeow;

    /// <summary>
    /// When true, the start byte is 'G', ReadPacket reads one packet at a time, and data blocks get
    /// no ACK.
    /// </summary>
    private readonly bool streaming;

    /// <summary>
    /// 'C' (67) or 'G' (71); sent to request a header and sent again after a header is accepted.
    /// </summary>
    private readonly byte startChar;

    /// <summary>
    /// Number the next data block must carry; set to 1 after a header is accepted, and as a byte it
    /// wraps from 255 to 0.
    /// </summary>
    private byte expectedPacketNumber;

    /// <summary>
    /// Passed to the header read and then cleared; it starts as startChar and becomes 13 after each
    /// finished file.
    /// </summary>
    private byte? pendingRequest;

    /// <summary>
    /// Updated together with cancelState by wvlmq.kmmuu; a count of two or more aborts the
    /// transfer, and any packet that is not a cancel resets it.
    /// </summary>
    private int cancelCount;

    private int cancelState;

    /// <summary>
    /// Set after the first end marker is answered with a NAK in non-streaming mode; the second
    /// marker then completes the file.
    /// </summary>
    private bool eotNaked;

    /// <summary>
    /// True while the handler has deferred the header decision; the next warkr call raises the
    /// header event again without reading a new packet.
    /// </summary>
    private bool fileRequestPending;

    /// <summary>
    /// Set when packet 0 arrives after a NAKed end marker: the current file is finished, and that
    /// packet becomes the next header.
    /// </summary>
    private bool headerAfterEot;

    /// <summary>
    /// Counts start-byte sends and early end markers; it is checked only while fileCount is 0.
    /// </summary>
    private int startAttempts;

    private string fileName;

    private long? fileLength;

    private DateTime? fileTime;

    /// <summary>
    /// Bytes written for the current file, including flushed padding; reset by each header.
    /// </summary>
    private long fileBytes;

    /// <summary>
    /// Bytes of the last block that wvlmq.bjnkv did not write; they are written as byte 26 only if
    /// another block follows, so the final block's remainder is dropped.
    /// </summary>
    private int pendingPadding;

    private long totalBytes;

    /// <summary>
    /// Number of finished files; while it is 0, the header wait is the shorter 2000 ms and the
    /// start-attempt limit applies.
    /// </summary>
    private int fileCount;

    /// <summary>
    /// The start byte is chosen once here and also seeds pendingRequest, so the first header read
    /// is made with that byte.
    /// </summary>
    public dnqxu(brfyk kind, mkoxa channel, uuark input, bytvf handler, Action<LogLevel, string> logger, bool streamingMode, bool flag)
        : base(kind, channel, input, logger, flag)
    {
        wfeow = handler;
        streaming = streamingMode;
        if (streamingMode)
        {
            startChar = 71;
        }
        else
        {
            startChar = 67;
        }
        pendingRequest = startChar;
    }

    /// <summary>
    /// Reports the failure through a vfawt event; the exception itself is not placed in the event.
    /// </summary>
    protected override void bmkln(Exception error)
    {
        Notify(CreateEventArgs(lbwtm.vfawt, null, lcoss.upcvy));
    }

    protected override void xcqti()
    {
        Notify(CreateEventArgs(lbwtm.wmiwg, null, lcoss.upcvy));
    }

    /// <summary>
    /// Routes each handler call through rsaom instead of calling wfeow directly.
    /// </summary>
    private void Notify(shutn eventArgs)
    {
        rsaom(delegate
        {
            wfeow.lfxdh(eventArgs);
        });
    }

    /// <summary>
    /// Calls cpnve.qxumb unless abohw is set; ReadPacket sets abohw on the second cancel.
    /// </summary>
    protected override void smlcy()
    {
        if (!abohw)
        {
            cpnve.qxumb();
        }
    }

    /// <summary>
    /// Advances the receive state machine by one step, looping only while it waits for data and the
    /// caller's timeout still has time left. Example: in hhqnm with no data, an expired window and
    /// a positive timeout, the state drops back to rkhog and the loop sends the start byte again at
    /// once.
    /// </summary>
    protected override int warkr(int timeout)
    {
        shutn eventArgs;
        while (true)
        {
            switch (czyfx)
            {
                case pqoin.rkhog:
                    // With MaxStartAttempts at 10, the eleventh pass here before any file has
                    // finished throws.
                    if (fileCount == 0 && ++startAttempts > MaxStartAttempts)
                    {
                        throw new TerminalException(TerminalExceptionStatus.ProcessingError, buqhy.hzwmp("Sender didn’t start to send the file after {0} attempts.", (object)MaxStartAttempts));
                    }
                    cpnve.ycedo(startChar);
                    czyfx = pqoin.hhqnm;
                    break;
                // Both states fall through to the handling below; only rkhog sends something
                // first.
                case pqoin.hhqnm:
                case pqoin.nlgba:
                    break;
                case pqoin.zqhad:
                    return 1;
                default:
                    throw new InvalidOperationException("Invalid state.");
            }
            if (czyfx == pqoin.hhqnm)
            {
                if (!fileRequestPending)
                {
                    if (!wvlmq.umanj)
                    {
                        // The first header gets a 2000 ms window before the start byte is resent;
                        // later headers get 11000 ms.
                        int remaining = ((fileCount == 0) ? 2000 : 11000);
                        int received = WaitForData(ref timeout, ref remaining);
                        // A result of -1 means bvlzc failed, and WaitForData has already switched
                        // to zqhad.
                        if (received < 0)
                        {
                            return -1;
                        }
                        if (yssmu)
                        {
                            return 1;
                        }
                        if (received == 0)
                        {
                            // Silence past the window returns the machine to rkhog so the start
                            // byte goes out again.
                            if (remaining <= 0)
                            {
                                czyfx = pqoin.rkhog;
                            }
                            if (timeout > 0)
                            {
                                continue;
                            }
                            return 0;
                        }
                    }
                    // A false result covers a cancel, a control packet already answered with NAK,
                    // or no complete packet; the step ends and a later call retries.
                    if (!ReadPacket(pendingRequest, singlePacket: false))
                    {
                        return 1;
                    }
                    // The request byte applies only to the first read after construction or after
                    // a file ends.
                    pendingRequest = null;
                    // A wvlmq.gixhu packet where a header is expected is NAKed and counted as a
                    // start attempt before any file; otherwise it is acknowledged and dropped.
                    if (wvlmq.gixhu)
                    {
                        if (fileCount == 0)
                        {
                            if (++startAttempts > MaxStartAttempts)
                            {
                                throw new TerminalException(TerminalExceptionStatus.ProcessingError, buqhy.hzwmp("Sender didn’t start to send the file after {0} attempts.", (object)MaxStartAttempts));
                            }
                            SendNak();
                            return 1;
                        }
                        ResetAndAcknowledge();
                        return 1;
                    }
                    // A header must be packet 0; any other number is fatal unless wvlmq.huwee
                    // accepts it, in which case it is NAKed.
                    if (wvlmq.qxcxd != 0)
                    {
                        if (!wvlmq.huwee())
                        {
                            throw new TerminalException(TerminalExceptionStatus.ProcessingError, buqhy.hzwmp("Invalid packet number received (expected 0x00, received 0x{0:X2}).", (object)wvlmq.qxcxd));
                        }
                        SendNak();
                        return 1;
                    }
                    // The header fields are parsed here, and the per-file counters restart before
                    // any event reports them.
                    wvlmq.xkycj(out fileName, out fileLength, out fileTime);
                    fileBytes = 0L;
                    pendingPadding = 0;
                    // A null name ends the batch: the header is acknowledged, any bytes read past
                    // it are returned to bvlzc, and the state becomes zqhad.
                    if (fileName == null)
                    {
                        ResetAndAcknowledge();
                        int putBack = wvlmq.oxmen(bvlzc);
                        xtlid(LogLevel.Debug, buqhy.hzwmp("Put back {0} byte(s).", (object)putBack));
                        czyfx = pqoin.zqhad;
                        Notify(CreateEventArgs(lbwtm.zgxlu, null, lcoss.upcvy));
                        return 1;
                    }
                }
                if (yssmu)
                {
                    return 1;
                }
                // The header event carries the packet and defaults to wnfuj, so a handler that
                // changes nothing stops the transfer.
                eventArgs = CreateEventArgs(lbwtm.joqxz, wvlmq, lcoss.wnfuj);
                try
                {
                    Notify(eventArgs);
                    if (yssmu)
                    {
                        return 1;
                    }
                }
                catch
                {
                    // When the handler throws, the stream and vpykh it may have set are still kept
                    // before rethrowing.
                    diwrq = eventArgs.jrzks;
                    vpykh = eventArgs.ecevk;
                    throw;
                }
                // A deferring handler leaves the header in wvlmq; the next call skips the read and
                // raises the event again.
                fileRequestPending = eventArgs.jtuyx;
                if (fileRequestPending)
                {
                    return 1;
                }
                switch (eventArgs.llaky)
                {
                    case lcoss.wnfuj:
                        yssmu = true;
                        return 1;
                    // Accepting takes the handler's stream, acknowledges the header, expects block
                    // 1, and sends the start byte again to ask for data.
                    case lcoss.upcvy:
                        diwrq = eventArgs.jrzks;
                        vpykh = eventArgs.ecevk;
                        ResetAndAcknowledge();
                        expectedPacketNumber = 1;
                        cpnve.ycedo(startChar);
                        czyfx = pqoin.nlgba;
                        return 1;
                    default:
                        throw new InvalidOperationException("Invalid action.");
                }
            }
            else
            {
                // When headerAfterEot is set, wvlmq already holds a header, so no read happens.
                if (!headerAfterEot)
                {
                    if (!wvlmq.umanj)
                    {
                        // A data block gets an 11000 ms window; silence past it sends a NAK.
                        int remaining = 11000;
                        int received = WaitForData(ref timeout, ref remaining);
                        if (received < 0)
                        {
                            return -1;
                        }
                        if (yssmu)
                        {
                            return 1;
                        }
                        if (received == 0)
                        {
                            if (remaining <= 0)
                            {
                                SendNak();
                            }
                            if (timeout > 0)
                            {
                                continue;
                            }
                            return 0;
                        }
                    }
                    // In streaming mode only one packet is read; otherwise ReadPacket drains
                    // packets that are already queued.
                    if (!ReadPacket(null, streaming))
                    {
                        return 1;
                    }
                }
                // End of file. Without streaming, the first end marker is NAKed, and only a
                // repeated marker, or a header after it, is accepted.
                if (headerAfterEot || wvlmq.gixhu)
                {
                    if (!streaming)
                    {
                        if (!eotNaked)
                        {
                            eotNaked = true;
                            SendNak();
                            return 1;
                        }
                        eotNaked = false;
                    }
                    // The file is closed through uskyh and counted before the handler is told, so
                    // the tczfe event already shows the new fileCount.
                    uskyh();
                    fileCount++;
                    // When the end was inferred from a header, that header is not acknowledged
                    // here; hhqnm processes it.
                    if (!headerAfterEot)
                    {
                        ResetAndAcknowledge();
                    }
                    eventArgs = CreateEventArgs(lbwtm.tczfe, null, lcoss.upcvy);
                    Notify(eventArgs);
                    switch (eventArgs.llaky)
                    {
                        case lcoss.wnfuj:
                            yssmu = true;
                            return 1;
                        case lcoss.upcvy:
                            if (yssmu)
                            {
                                return 1;
                            }
                            // The pending header is handled in this same call by switching to
                            // hhqnm.
                            if (headerAfterEot)
                            {
                                headerAfterEot = false;
                                czyfx = pqoin.hhqnm;
                                continue;
                            }
                            // Otherwise the next header read uses byte 13, and rkhog sends the
                            // start byte again.
                            pendingRequest = 13;
                            czyfx = pqoin.rkhog;
                            return 1;
                        default:
                            throw new InvalidOperationException("Invalid action.");
                    }
                }
                // For the expected block, the ACK goes out first without clearing wvlmq, and the
                // block's data is then written.
                if (wvlmq.qxcxd == expectedPacketNumber)
                {
                    Acknowledge(quietCancel: false);
                    expectedPacketNumber++;
                    // Padding held back from the previous block is written only now, once another
                    // block has proved it was not the last.
                    if (pendingPadding > 0)
                    {
                        WritePadding();
                        fileBytes += pendingPadding;
                        totalBytes += pendingPadding;
                    }
                    // Example: with itxne 1024 and bjnkv writing 1000, 24 bytes wait in
                    // pendingPadding and are written as byte 26 before the next block's data, or
                    // dropped if none comes.
                    int written = wvlmq.bjnkv(diwrq, wvlmq.jfnna, wvlmq.itxne);
                    fileBytes += written;
                    totalBytes += written;
                    pendingPadding = wvlmq.itxne - written;
                    // wvlmq is cleared only after its data has been written.
                    wvlmq.glrfj();
                    eventArgs = CreateEventArgs(lbwtm.ogekk, null, lcoss.upcvy);
                    Notify(eventArgs);
                    switch (eventArgs.llaky)
                    {
                        case lcoss.wnfuj:
                            yssmu = true;
                            return 1;
                        case lcoss.upcvy:
                            return 1;
                        default:
                            throw new InvalidOperationException("Invalid action.");
                    }
                }
                // A repeat of the previous number (byte arithmetic, so 255 when 0 is expected) is
                // acknowledged again without writing. With nothing written yet, as when packet 0
                // repeats while 1 is expected, the start byte is also resent.
                if (wvlmq.qxcxd == (byte)(expectedPacketNumber - 1))
                {
                    ResetAndAcknowledge();
                    if (fileBytes == 0L)
                    {
                        cpnve.ycedo(startChar);
                    }
                    return 1;
                }
                // Packet 0 right after a NAKed end marker is taken as the next file's header.
                if (wvlmq.qxcxd == 0 && eotNaked)
                {
                    headerAfterEot = true;
                    continue;
                }
                // Any other number is fatal unless wvlmq.huwee accepts it; accepted numbers are
                // NAKed.
                if (!wvlmq.huwee())
                {
                    throw new TerminalException(TerminalExceptionStatus.ProcessingError, buqhy.nltqp("Invalid packet number received (expected 0x{0:X2}, received 0x{1:X2}).", (object)expectedPacketNumber, (object)wvlmq.qxcxd));
                }
                SendNak();
                return 1;
            }
        }
    }

    /// <summary>
    /// Reads packets from bvlzc into wvlmq. When singlePacket is false, it keeps discarding and
    /// reading again while more input is ready, until a non-control packet with wvlmq.obrhr
    /// appears. Returns true for a non-control packet; a control packet left at the end is NAKed
    /// and yields false.
    /// </summary>
    private bool ReadPacket(byte? request, bool singlePacket)
    {
        bool isControl;
        while (true)
        {
            if (!wvlmq.dxarz(bvlzc, request, out isControl))
            {
                return false;
            }
            // wvlmq.kmmuu updates both cancel counters; at two cancels both abort flags are set
            // and unread bytes are put back into bvlzc.
            if (isControl && wvlmq.kmmuu(ref cancelCount, ref cancelState))
            {
                if (cancelCount >= 2)
                {
                    abohw = true;
                    yssmu = true;
                    int num = wvlmq.oxmen(bvlzc);
                    xtlid(LogLevel.Debug, buqhy.hzwmp("Put back {0} byte(s).", (object)num));
                }
                wvlmq.glrfj();
                return false;
            }
            // Any packet that is not a cancel breaks the run of cancels.
            cancelCount = 0;
            if (singlePacket)
            {
                break;
            }
            if (!isControl && wvlmq.obrhr)
            {
                return true;
            }
            // Stops on the current packet when nothing more is buffered and bvlzc has no byte
            // within vdbzn(1).
            if (!wvlmq.umanj && bvlzc.vdbzn(1) <= 0)
            {
                break;
            }
            wvlmq.glrfj();
        }
        if (isControl)
        {
            SendNak();
            return false;
        }
        return true;
    }

    /// <summary>
    /// Waits on bvlzc for at most 100 of the caller's timeout units, multiplied by 1000; with ygckt
    /// the wait is also cut to the window left since cpnve.zordb. Example: timeout 500, remaining
    /// 2000 and 1950 ms elapsed give num2 50 and a wait of 50000. Afterwards timeout is recomputed
    /// from elucs and fbwfu.
    /// </summary>
    private int WaitForData(ref int timeout, ref int remaining)
    {
        int num;
        if (ygckt)
        {
            int num2 = remaining - (Environment.TickCount - cpnve.zordb);
            num = ((timeout <= 0 || num2 <= 0) ? 1 : (Math.Min(100, Math.Min(timeout, num2)) * 1000));
        }
        else
        {
            // Without ygckt, only the timeout bounds the wait and remaining never shrinks, so
            // silence never reaches the resend paths in warkr.
            num = ((timeout <= 0) ? 1 : (Math.Min(100, timeout) * 1000));
        }
        int num3 = bvlzc.vdbzn(num);
        if (num3 < 0)
        {
            czyfx = pqoin.zqhad;
            return -1;
        }
        if (num3 == 0 && ygckt)
        {
            // On silence, remaining becomes the window minus the whole time since cpnve.zordb; for
            // example, 2000 - 2100 = -100, and the caller then acts.
            remaining -= Environment.TickCount - cpnve.zordb;
        }
        timeout = elucs - (Environment.TickCount - fbwfu);
        return num3;
    }

    /// <summary>
    /// Copies the current file name, length, time and counters into an event; the packet is passed
    /// only for the header event.
    /// </summary>
    private shutn CreateEventArgs(lbwtm kind, npmvn packet, lcoss action)
    {
        return new shutn(kind, packet, fileName, fileLength, fileTime, action, fileBytes, totalBytes, fileCount);
    }

    /// <summary>
    /// Writes pendingPadding bytes, set to 26 through yaalf.ckyya, to diwrq.
    /// </summary>
    private void WritePadding()
    {
        byte[] array = new byte[pendingPadding];
        yaalf.ckyya(array, 0, pendingPadding, 26);
        diwrq.Write(array, 0, pendingPadding);
    }

    /// <summary>
    /// Clears wvlmq before acknowledging; Acknowledge(false) is used only for data blocks whose
    /// contents are still needed.
    /// </summary>
    private void ResetAndAcknowledge()
    {
        Acknowledge(quietCancel: true);
    }

    private void Acknowledge(bool quietCancel)
    {
        if (quietCancel)
        {
            wvlmq.glrfj();
        }
        // In streaming mode only packets with wvlmq.gixhu get byte 6 (ACK); headers and data
        // blocks go unacknowledged.
        if (!streaming || wvlmq.gixhu)
        {
            cpnve.ycedo(6);
        }
    }

    /// <summary>
    /// Discards the current packet and sends byte 21 (NAK) so the sender repeats it.
    /// </summary>
    private void SendNak()
    {
        wvlmq.glrfj();
        cpnve.ycedo(21);
    }
}
