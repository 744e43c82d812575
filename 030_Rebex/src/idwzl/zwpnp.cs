/*
 * Sends a YMODEM batch through a state machine that repeated warkr calls drive. The rkhog state
 * waits for a start request and builds a header from the jxdjy handler's answer, hhqnm waits for
 * the header ACK, and xpevs waits for the start byte that follows. The nlgba state sends a block
 * read from diwrq, qaqsn waits for its ACK, and zqhad is final. Receiver bytes pass through one
 * 1024-byte buffer shared by ReadResponse, WaitForAck and WaitForStartRequest, which mostly
 * inspect its last one or two bytes and may keep one byte for the next read. Two consecutive
 * byte-24 values abort the transfer, and smlcy keeps calling warkr until the final state, an
 * abort, or 5500 ms without progress.
 */
using System;
using Rebex;
using Rebex.TerminalEmulation;

namespace idwzl;

internal class zwpnp : uyxsg
{
    private const int MaxAckAttempts = 10;

    private const int MaxFinishAttempts = 15;

    private const int IdleTimeout = 5500;

    private const int ResponseTimeout = 9000;

    protected readonly jxdjy twcas;

    /// <summary>
    /// Passed to wvlmq.uinio for every block.
    /// </summary>
    private readonly bool useLargeBlocks;

    /// <summary>
    /// Holds receiver replies; when the buffer fills, only its last two bytes survive each refill.
    /// </summary>
    private readonly byte[] responseBuffer;

    /// <summary>
    /// Bytes in responseBuffer not yet consumed; it is 1 when WaitForAck kept the byte that
    /// followed an ACK.
    /// </summary>
    private int bufferedCount;

    /// <summary>
    /// Resends of the closing header; reaching 15 throws.
    /// </summary>
    private int finishAttempts;

    /// <summary>
    /// Consecutive resends of a header or block that got no reply, shared by the xpevs and qaqsn
    /// waits; it resets on each ACK or start byte, and reaching 10 throws.
    /// </summary>
    private int ackAttempts;

    /// <summary>
    /// Set by each start request: true after 'G' (71), false after 'C' (67); while it is true and
    /// no end marker is out, blocks are not waited on.
    /// </summary>
    private bool streaming;

    /// <summary>
    /// Run of consecutive byte-24 (CAN) values, carried across reads.
    /// </summary>
    private int cancelCount;

    /// <summary>
    /// Number of the next block; reset to 1 per file and post-incremented on each send, wrapping as
    /// a byte.
    /// </summary>
    private byte packetNumber;

    /// <summary>
    /// Set through uinio when the block just read was the file's last, or forced when a cancel cuts
    /// the file short.
    /// </summary>
    private bool lastBlockSent;

    /// <summary>
    /// True once the current file's end marker has been sent; it makes WaitForAck read replies even
    /// in streaming mode.
    /// </summary>
    private bool eotSent;

    private string fileName;

    private long? fileLength;

    private DateTime? fileTime;

    /// <summary>
    /// Bytes read by uinio for the current file; totalBytes and fileCount below cover the whole
    /// batch.
    /// </summary>
    private long fileBytes;

    private long totalBytes;

    private int fileCount;

    /// <summary>
    /// The response buffer is allocated once and reused for every read.
    /// </summary>
    public zwpnp(brfyk kind, mkoxa channel, uuark input, jxdjy handler, Action<LogLevel, string> logger, bool largeBlocks, bool flag)
        : base(kind, channel, input, logger, flag)
    {
        twcas = handler;
        useLargeBlocks = largeBlocks;
        responseBuffer = new byte[1024];
    }

    /// <summary>
    /// Reports the failure through a vfawt event; the exception is not included.
    /// </summary>
    protected override void bmkln(Exception error)
    {
        Notify(CreateEventArgs(lbwtm.vfawt, xnxwm.yydmo));
    }

    protected override void xcqti()
    {
        Notify(CreateEventArgs(lbwtm.wmiwg, xnxwm.yydmo));
    }

    private void Notify(mviwx eventArgs)
    {
        rsaom(delegate
        {
            twcas.tvuiz(eventArgs);
        });
    }

    /// <summary>
    /// Calls warkr in slices of 1000, resetting fbwfu and elucs so each call gets its own budget.
    /// Idle time counts from the last nonzero result. Example: if every call returns 0 from 0 ms to
    /// 5600 ms, then 5600 &gt; 5500, so cpnve.qxumb is called and the loop stops.
    /// </summary>
    protected override void smlcy()
    {
        int num = Environment.TickCount;
        while (!abohw && czyfx != pqoin.zqhad)
        {
            fbwfu = Environment.TickCount;
            elucs = 1000;
            int num2 = warkr(1000);
            if (num2 == 0)
            {
                if (Environment.TickCount - num > 5500)
                {
                    cpnve.qxumb();
                    break;
                }
            }
            else
            {
                num = Environment.TickCount;
            }
        }
    }

    /// <summary>
    /// Performs one step of the sending state machine. It returns 1 after the step, 0 when the
    /// timeout budget ends while waiting, or -1 when bvlzc fails, and it loops only while still
    /// waiting with time left.
    /// </summary>
    protected override int warkr(int timeout)
    {
        int num;
        bool timedOut;
        mviwx eventArgs;
        bool skipFile;
        while (true)
        {
            switch (czyfx)
            {
                case pqoin.zqhad:
                    return 1;
                case pqoin.rkhog:
                case pqoin.hhqnm:
                case pqoin.qaqsn:
                    break;
                // After the header's ACK the receiver must send 'C' or 'G' before any data; a
                // missed start byte resends the header and goes back to waiting for its ACK.
                case pqoin.xpevs:
                    num = WaitForStartRequest(ref timeout, out timedOut);
                    if (num < 0)
                    {
                        return -1;
                    }
                    if (abohw)
                    {
                        return 1;
                    }
                    if (num == 0)
                    {
                        if (timeout <= 0)
                        {
                            return 0;
                        }
                        if (timedOut)
                        {
                            // The tenth consecutive miss throws; block ACK waits share this
                            // counter.
                            if (++ackAttempts >= 10)
                            {
                                throw new TerminalException(TerminalExceptionStatus.ProcessingError, buqhy.hzwmp("Receiver didn’t ACKed the Ymodem packet for {0} consecutive attempts.", (object)10));
                            }
                            wvlmq.ydsej(cpnve);
                            czyfx = pqoin.hhqnm;
                        }
                        continue;
                    }
                    ackAttempts = 0;
                    czyfx = pqoin.nlgba;
                    return 1;
                case pqoin.nlgba:
                    // Example: after a header packetNumber is 1, so the first block carries 1 and
                    // the field becomes 2.
                    num = wvlmq.uinio(diwrq, packetNumber++, useLargeBlocks, out lastBlockSent);
                    fileBytes += num;
                    totalBytes += num;
                    // A cancel during a file ends it at once: the block is marked last,
                    // wvlmq.xumsb is applied and sent with eotSent set, and no progress event is
                    // raised.
                    if (yssmu && !lastBlockSent)
                    {
                        uskyh();
                        lastBlockSent = true;
                        wvlmq.xumsb();
                        wvlmq.ydsej(cpnve);
                        eotSent = true;
                        czyfx = pqoin.qaqsn;
                    }
                    else
                    {
                        // When the last block has been read, uskyh runs, but the block is still
                        // sent and acknowledged before the end marker.
                        if (lastBlockSent)
                        {
                            uskyh();
                        }
                        wvlmq.ydsej(cpnve);
                        czyfx = pqoin.qaqsn;
                        // The block event fires right after sending, before the ACK; if the
                        // handler sets lckss, yssmu is set, and the next nlgba pass cuts the file
                        // short.
                        eventArgs = CreateEventArgs(lbwtm.ogekk, xnxwm.yydmo);
                        Notify(eventArgs);
                        switch (eventArgs.vtcec)
                        {
                            case xnxwm.yydmo:
                                break;
                            case xnxwm.lckss:
                                yssmu = true;
                                return 1;
                            default:
                                throw new InvalidOperationException("Invalid action.");
                        }
                    }
                    return 1;
                default:
                    throw new InvalidOperationException("Invalid state.");
            }
            // While waiting for a start request, silence only loops before the first file; after
            // it, the last packet sent is resent, which is the previous file's end marker.
            if (czyfx == pqoin.rkhog)
            {
                num = WaitForStartRequest(ref timeout, out timedOut);
                if (num < 0)
                {
                    return -1;
                }
                if (abohw)
                {
                    return 1;
                }
                if (num == 0)
                {
                    if (timeout <= 0)
                    {
                        return 0;
                    }
                    if (timedOut && fileCount > 0)
                    {
                        wvlmq.ydsej(cpnve);
                    }
                    continue;
                }
                // The file fields are cleared first so the header event reports no file yet.
                fileName = null;
                fileLength = null;
                fileTime = null;
                fileBytes = 0L;
                if (yssmu)
                {
                    skipFile = true;
                    eventArgs = null;
                }
                else
                {
                    // The header event defaults to lckss, so a handler that changes nothing
                    // cancels; yydmo sends the described file, and vlmkt ends the batch without
                    // cancelling.
                    eventArgs = CreateEventArgs(lbwtm.joqxz, xnxwm.lckss);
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
                        // When the handler throws, the stream and hoocf it may have set are kept
                        // before rethrowing.
                        diwrq = eventArgs.zlujb;
                        vpykh = eventArgs.hoocf;
                        throw;
                    }
                    switch (eventArgs.vtcec)
                    {
                        case xnxwm.lckss:
                            yssmu = true;
                            skipFile = true;
                            break;
                        case xnxwm.yydmo:
                            skipFile = false;
                            break;
                        case xnxwm.vlmkt:
                            skipFile = true;
                            break;
                        default:
                            throw new InvalidOperationException("Invalid action.");
                    }
                }
                // With no file, diwrq is null and wvlmq.vzxzj prepares the packet; diwrq == null
                // is what later marks the batch end in hhqnm.
                if (skipFile || yssmu)
                {
                    diwrq = null;
                    fileName = null;
                    fileLength = null;
                    fileTime = null;
                    wvlmq.vzxzj();
                }
                else
                {
                    // The handler supplies the stream plus the name, length and time that
                    // wvlmq.iaswb puts into the header.
                    diwrq = eventArgs.zlujb;
                    vpykh = eventArgs.hoocf;
                    fileName = eventArgs.xrhkv;
                    fileLength = eventArgs.zlssk;
                    fileTime = eventArgs.pshgg;
                    wvlmq.iaswb(fileName, fileLength, fileTime);
                }
                // Block numbering restarts at 1 for each file's data.
                packetNumber = 1;
                wvlmq.ydsej(cpnve);
                czyfx = pqoin.hhqnm;
            }
            if (czyfx == pqoin.hhqnm)
            {
                // batchEnd is true for the closing header, so WaitForAck accepts more kinds of
                // first byte and returns the rest of the reply to bvlzc.
                num = WaitForAck(ref timeout, out timedOut, true, diwrq == null);
                if (num < 0)
                {
                    // A failed read after the closing header still ends the batch, raising a zgxlu
                    // event unless the transfer was cancelled.
                    if (diwrq == null)
                    {
                        czyfx = pqoin.zqhad;
                        if (!yssmu)
                        {
                            Notify(CreateEventArgs(lbwtm.zgxlu, xnxwm.vlmkt));
                        }
                    }
                    return -1;
                }
                if (abohw)
                {
                    return 1;
                }
                if (num == 0)
                {
                    if (timeout <= 0)
                    {
                        return 0;
                    }
                    if (timedOut)
                    {
                        // Only the closing header has a limit here: the fifteenth resend without a
                        // reply throws.
                        if (diwrq == null && ++finishAttempts >= 15)
                        {
                            throw new TerminalException(TerminalExceptionStatus.ProcessingError, buqhy.hzwmp("Receiver didn’t finish the Ymodem transfer after {0} attempts.", (object)15));
                        }
                        wvlmq.ydsej(cpnve);
                    }
                    continue;
                }
                // An ACK to the closing header ends the batch; for a real file, the next step
                // waits for the start byte in xpevs.
                if (diwrq == null)
                {
                    czyfx = pqoin.zqhad;
                    if (!yssmu)
                    {
                        Notify(CreateEventArgs(lbwtm.zgxlu, xnxwm.vlmkt));
                    }
                }
                else
                {
                    czyfx = pqoin.xpevs;
                }
                return 1;
            }
            // Waits for a block ACK; once the end marker is out, a byte that follows the ACK is
            // kept for the next start request.
            num = WaitForAck(ref timeout, out timedOut, eotSent, false);
            if (num < 0)
            {
                return -1;
            }
            if (abohw)
            {
                return 1;
            }
            if (num != 0)
            {
                break;
            }
            if (timeout <= 0)
            {
                return 0;
            }
            // A missing ACK counts toward the limit and resends the same block.
            if (timedOut && ++ackAttempts >= 10)
            {
                throw new TerminalException(TerminalExceptionStatus.ProcessingError, buqhy.hzwmp("Receiver didn’t ACKed the Ymodem packet for {0} consecutive attempts.", (object)10));
            }
            if (timedOut)
            {
                wvlmq.ydsej(cpnve);
            }
        }
        // ACK received. After the last block, the first ACK triggers the end marker, and the ACK
        // to that marker finishes the file and returns to rkhog.
        ackAttempts = 0;
        if (lastBlockSent)
        {
            if (!eotSent)
            {
                wvlmq.xumsb();
                wvlmq.ydsej(cpnve);
                eotSent = true;
                return 1;
            }
            // The file is counted before the tczfe event, so the event shows the new count.
            fileCount++;
            eotSent = false;
            czyfx = pqoin.rkhog;
            if (yssmu)
            {
                return 1;
            }
            eventArgs = CreateEventArgs(lbwtm.tczfe, xnxwm.yydmo);
            Notify(eventArgs);
            switch (eventArgs.vtcec)
            {
                case xnxwm.yydmo:
                    return 1;
                case xnxwm.lckss:
                    yssmu = true;
                    return 1;
                default:
                    throw new InvalidOperationException("Invalid action.");
            }
        }
        czyfx = pqoin.nlgba;
        return 1;
    }

    /// <summary>
    /// Returns 1 on an ACK, -1 on failure, and 0 on silence or an unrecognized reply, setting
    /// timedOut so the caller resends. Blocks sent while streaming count as acknowledged without
    /// reading anything.
    /// </summary>
    private int WaitForAck(ref int timeout, out bool timedOut, bool keepTrailingByte, bool batchEnd)
    {
        if (streaming && !eotSent)
        {
            timedOut = false;
            return 1;
        }
        int num = ReadResponse(ref timeout, out timedOut);
        if (num <= 0)
        {
            return num;
        }
        // The reply is consumed whatever it held.
        bufferedCount = 0;
        // After the closing header, a reply starting with 6, 1, 7 or 255 (or 242 when ofblt is
        // brfyk.kcjhp) counts as the ACK. That first byte, plus any following 242 bytes for kcjhp,
        // is dropped, and the rest goes back to bvlzc. Example: reply 6,65,66 gives num 2 and num2
        // 1, so two bytes from offset 1 are put back.
        if (batchEnd && (responseBuffer[0] == 6 || responseBuffer[0] == 1 || responseBuffer[0] == 7 || responseBuffer[0] == byte.MaxValue || (ofblt == brfyk.kcjhp && responseBuffer[0] == 242)))
        {
            num--;
            int num2 = 1;
            if (ofblt == brfyk.kcjhp)
            {
                while (num > 0 && num2 < responseBuffer.Length && responseBuffer[num2] == 242)
                {
                    num2++;
                    num--;
                }
            }
            if (num > 0)
            {
                bvlzc.ocleg(responseBuffer, num2, num);
            }
            return 1;
        }
        // Otherwise only the final byte decides, and 6 (ACK) acknowledges.
        if (responseBuffer[num - 1] == 6)
        {
            return 1;
        }
        // An ACK followed by one byte, such as 6 then 67 ('C'), keeps that byte as the only
        // buffered byte, so the next WaitForStartRequest sees it without waiting.
        if (keepTrailingByte && num >= 2 && responseBuffer[num - 2] == 6)
        {
            responseBuffer[0] = responseBuffer[num - 1];
            bufferedCount = 1;
            return 1;
        }
        // Anything else is handled like a timeout, so the caller resends.
        timedOut = true;
        return 0;
    }

    /// <summary>
    /// Looks only at the last byte received: 71 ('G') or 67 ('C') returns 1 and sets streaming to
    /// match, and any other byte is treated as a timeout.
    /// </summary>
    private int WaitForStartRequest(ref int timeout, out bool timedOut)
    {
        int num = ReadResponse(ref timeout, out timedOut);
        if (num <= 0)
        {
            return num;
        }
        bufferedCount = 0;
        switch (responseBuffer[num - 1])
        {
            default:
                timedOut = true;
                return 0;
            case 71:
                streaming = true;
                return 1;
            case 67:
                streaming = false;
                break;
        }
        return 1;
    }

    /// <summary>
    /// Fills responseBuffer and returns its byte count; it returns 0 on silence or after a cancel,
    /// and -1 on failure.
    /// </summary>
    private int ReadResponse(ref int timeout, out bool timedOut)
    {
        // With nothing kept, it waits in slices until data arrives, the timeout budget ends, or
        // the 9000 ms window passes.
        if (bufferedCount == 0)
        {
            int num;
            while (true)
            {
                num = WaitForData(ref timeout, out timedOut);
                if (num < 0)
                {
                    return -1;
                }
                if (num == 0)
                {
                    if (timeout > 0 && !timedOut)
                    {
                        continue;
                    }
                    return 0;
                }
                break;
            }
            bufferedCount = bvlzc.ztpgh(responseBuffer, 0, responseBuffer.Length);
            CheckForCancel(bufferedCount);
        }
        else
        {
            // With a kept byte, a vdbzn(1) poll decides whether to append more; if nothing is
            // ready, the kept byte is returned alone.
            timedOut = false;
            int num = bvlzc.vdbzn(1);
            if (num < 0)
            {
                return -1;
            }
            if (num == 0)
            {
                return bufferedCount;
            }
            if (bufferedCount < responseBuffer.Length)
            {
                int num2 = bvlzc.ztpgh(responseBuffer, bufferedCount, responseBuffer.Length - bufferedCount);
                if (num2 > 0)
                {
                    bufferedCount += num2;
                    CheckForCancel(num2);
                }
            }
        }
        // Two cancel bytes stop reading at once.
        if (abohw)
        {
            return 0;
        }
        // While the buffer is full and more input is waiting, the last two bytes move to the front
        // and the rest is refilled, since callers inspect the tail. Example: bytes 1022 and 1023
        // move to 0 and 1, and up to 1022 new bytes land from offset 2.
        while (true)
        {
            if (bufferedCount != responseBuffer.Length)
            {
                break;
            }
            if (bvlzc.vdbzn(1) <= 0)
            {
                break;
            }
            Buffer.BlockCopy(responseBuffer, responseBuffer.Length - 2, responseBuffer, 0, 2);
            int num3 = bvlzc.ztpgh(responseBuffer, 2, responseBuffer.Length - 2);
            if (num3 > 0)
            {
                bufferedCount = 2 + num3;
                CheckForCancel(num3);
                if (abohw)
                {
                    return 0;
                }
            }
        }
        return bufferedCount;
    }

    /// <summary>
    /// Scans only the count newest bytes ending at bufferedCount. Consecutive 24 bytes (CAN) add up
    /// even across reads, any other byte resets the run, and two in a row set abohw and yssmu.
    /// </summary>
    private void CheckForCancel(int count)
    {
        for (int i = Math.Max(0, bufferedCount - count); i < bufferedCount; i++)
        {
            if (responseBuffer[i] == 24)
            {
                if (++cancelCount >= 2)
                {
                    abohw = true;
                    yssmu = true;
                    break;
                }
            }
            else
            {
                cancelCount = 0;
            }
        }
    }

    /// <summary>
    /// Bounds the wait like the caller's timeout, but the window is a fixed 9000 ms from
    /// cpnve.zordb. timedOut is set only with ygckt, when no data came and at least 9000 ms have
    /// passed. Example: timeout 300 and 8950 ms elapsed give num2 50 and a wait of 50000.
    /// </summary>
    private int WaitForData(ref int timeout, out bool timedOut)
    {
        timedOut = false;
        _ = yssmu;
        int num;
        if (ygckt)
        {
            int num2 = 9000 - (Environment.TickCount - cpnve.zordb);
            num = ((timeout <= 0 || num2 <= 0) ? 1 : (Math.Min(100, Math.Min(timeout, num2)) * 1000));
        }
        else
        {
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
            timedOut = Environment.TickCount - cpnve.zordb >= 9000;
        }
        timeout = elucs - (Environment.TickCount - fbwfu);
        return num3;
    }

    /// <summary>
    /// Copies the file fields and counters into an event, with the given action as its default.
    /// </summary>
    private mviwx CreateEventArgs(lbwtm kind, xnxwm action)
    {
        return new mviwx(kind, fileName, fileLength, fileTime, action, fileBytes, totalBytes, fileCount);
    }
}
