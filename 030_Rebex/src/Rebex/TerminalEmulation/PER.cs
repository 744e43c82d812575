/*
 * Drives the sending side of a Ymodem batch as a state machine over PVW values. IB waits for the
 * receiver's 'C' or 'G' start byte, asks the handler Z about each file through a
 * FileSendingEventArgs, then alternates between data steps through I.SE and waits for ACK bytes
 * until end of data is announced and confirmed, returning to PVW.B for the next file. Incoming
 * bytes go into a 1024-byte buffer through ReadResponse, which also counts consecutive CAN bytes,
 * and two in a row set both T and Q. FB calls IB repeatedly with a 1000 ms budget and stops after
 * 5500 ms without activity.
 */
using System;
using Rebex.IO;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Each IB call returns 1 after a step that produced something, 0 when its time budget ran out
    /// with nothing usable read, and -1 when reading failed.
    /// </summary>
    internal class PER : EVW
    {
        /// <summary>
        /// Consecutive retries allowed while waiting in PVW.J or PVW.C; the pre-increment check
        /// throws on the 10th retry, and packetAttempts resets to 0 after each success.
        /// </summary>
        private const int MaxPacketAttempts = 10;
        /// <summary>
        /// Limits retries in PVW.R when O is null; finishAttempts is never reset in this class, so
        /// the count runs for the life of the object.
        /// </summary>
        private const int MaxFinishAttempts = 15;

        /// <summary>
        /// FB gives up once IB has returned 0 for more than this many TickCount milliseconds in a
        /// row.
        /// </summary>
        private const int IdleTimeout = 5500;
        /// <summary>
        /// WaitForData reports a retry once this many milliseconds have passed since A.LastSend,
        /// but only when C is set.
        /// </summary>
        private const int KeepAliveTimeout = 9000;

        protected readonly UNW Z;
        private readonly bool useLargeBlocks;
        /// <summary>
        /// Holds the bytes of the current response; receivedCount counts the valid ones at its
        /// start, and a nonzero count makes ReadResponse append instead of waiting afresh.
        /// </summary>
        private readonly byte[] receiveBuffer;
        private int receivedCount;
        private int finishAttempts;
        private int packetAttempts;
        private bool isStreaming;
        /// <summary>
        /// Counts consecutive 0x18 bytes across reads; any other byte resets it to 0.
        /// </summary>
        private int cancelCount;
        /// <summary>
        /// A byte, so it wraps from 255 to 0; set to 1 for each file in PVW.B and post-incremented
        /// on every data step.
        /// </summary>
        private byte packetNumber;
        /// <summary>
        /// Set by I.SE, or forced true when Q stops a file early; PVW.C uses it to choose between
        /// the next data step and the end sequence.
        /// </summary>
        private bool endOfData;
        /// <summary>
        /// True between the first end-of-data ACK and its confirmation; it also makes WaitForAck
        /// wait for a real ACK in streaming mode.
        /// </summary>
        private bool endAnnounced;
        private string fileName;
        private long? fileLength;
        private DateTime? lastWriteTime;
        private long fileBytes;
        private long totalBytes;
        private int fileCount;

        // ctor

        public PER(TVW terminalType, SNW output, MNW input, UNW handler, Action<LogLevel, string> log, bool largeBlocks, bool keepAlive) : base(terminalType, output, input, log, keepAlive)
        {
            Z = handler;
            useLargeBlocks = largeBlocks;
            receiveBuffer = new byte[1024];
        }

        // basic overrides

        protected override void AB(System.Exception error)
        {
            // Reports QPR.C with the current counters; the exception itself is not put into the
            // arguments.
            this.RaiseEvent(this.CreateEventArgs(QPR.C, DPR.R));
        }

        protected override void KB()
        {
            this.RaiseEvent(this.CreateEventArgs(QPR.A, DPR.R));
        }

        private void RaiseEvent(FileSendingEventArgs args)
        {
            // The handler call is wrapped in a lambda and handed to SB rather than being made
            // directly here.
            this.SB(() => { this.Z.PE(args); });
        }

        protected override void FB()
        {
            // lastActivity is refreshed whenever IB returns nonzero, including -1; for example,
            // six calls in a row that each return 0 after their 1000 ms budget exceed 5500 ms, so
            // A.C() is called and FB returns.
            int lastActivity = Environment.TickCount;
            while (!T && L != PVW.A)
            {
                // D and U must be set before each IB call, because WaitForData recomputes the
                // remaining timeout as U minus the milliseconds elapsed since D.
                D = Environment.TickCount;
                U = 1000;
                int result = IB(U);
                if (result == 0)
                {
                    if (Environment.TickCount - lastActivity > PER.IdleTimeout)
                    {
                        this.A.C();
                        return;
                    }
                }
                else
                    lastActivity = Environment.TickCount;
            }
        }

        protected override int IB(int timeout)
        {
            while (true)
            {
                int result;
                bool retry;

                // Each case either returns or sets L and continues, so one call can run several
                // states until one of them produces a result or the time runs out.
                switch (L)
                {
                    case PVW.A:
                        return 1;

                    // A retry here calls I.VE(A) only once at least one file has finished; before
                    // the first file a wrong byte just leads to another wait.
                    case PVW.B:
                        result = WaitForStart(ref timeout, out retry);
                        if (result < 0)
                            return -1;
                        // T is checked before the zero result, because ReadResponse returns 0
                        // after setting T on two CAN bytes.
                        if (T)
                            return 1;
                        if (result == 0)
                        {
                            if (timeout <= 0)
                                return 0;

                            if (!retry)
                                continue;

                            if (fileCount > 0)
                                I.VE(A);

                            continue;
                        }

                        // The per-file fields are cleared before the QPR.B event so it carries no
                        // name or length left from the previous file.
                        fileName = null;
                        fileLength = null;
                        lastWriteTime = null;
                        fileBytes = 0;

                        bool skip;
                        FileSendingEventArgs startArgs;
                        // With Q already set the handler is not asked, and this step becomes the
                        // batch-ending one with O null.
                        if (Q)
                        {
                            skip = true;
                            startArgs = null;
                        }
                        else
                        {
                            startArgs = this.CreateEventArgs(QPR.B, DPR.B);
                            try
                            {
                                this.RaiseEvent(startArgs);

                                // If Q became set while the event was raised, the step ends
                                // without reading the handler's action or stream.
                                if (Q)
                                    return 1;
                            }
                            catch
                            {
                                // O and N are taken from the arguments before rethrowing, so the
                                // stream the handler supplied is still recorded on failure.
                                O = startArgs.InputStream;
                                N = startArgs.StreamOwner;
                                throw;
                            }

                            switch (startArgs.Action)
                            {
                                case DPR.B:
                                    Q = true;
                                    skip = true;
                                    break;

                                case DPR.R:
                                    skip = false;
                                    break;

                                case DPR.I:
                                    skip = true;
                                    break;

                                default:
                                    throw new InvalidOperationException("Invalid action.");
                            }
                        }

                        // A null O marks this step as the end of the batch: PVW.R then sets L to
                        // PVW.A and raises QPR.J instead of moving on to data.
                        if (skip || Q)
                        {
                            O = null;
                            fileName = null;
                            fileLength = null;
                            lastWriteTime = null;
                            I.OE();
                        }
                        else
                        {
                            O = startArgs.InputStream;
                            N = startArgs.StreamOwner;
                            fileName = startArgs.FileName;
                            fileLength = startArgs.Length;
                            lastWriteTime = startArgs.LastWriteTime;
                            I.LE(fileName, fileLength, lastWriteTime);
                        }

                        // Data packets are numbered from 1 for every file.
                        packetNumber = 1;
                        I.VE(A);
                        L = PVW.R;
                        continue;

                    case PVW.R:
                        // acceptTrailing is true so that an ACK followed at once by the receiver's
                        // next 'C' still counts; skipNoise is true only for the batch-ending step.
                        result = WaitForAck(ref timeout, out retry, true, O == null);
                        if (result < 0)
                        {
                            // When nothing follows, a failed read after the last step still ends
                            // the batch and reports QPR.J before returning -1.
                            if (O == null)
                            {
                                L = PVW.A;
                                if (!Q)
                                    this.RaiseEvent(this.CreateEventArgs(QPR.J, DPR.I));
                            }
                            return -1;
                        }
                        if (T)
                            return 1;
                        if (result == 0)
                        {
                            if (timeout <= 0)
                                return 0;

                            if (!retry)
                                continue;

                            if (O == null)
                            {
                                if (++finishAttempts >= PER.MaxFinishAttempts)
                                    throw new TerminalException(TerminalExceptionStatus.VirtualTerminalProtocolViolation, string.Format(MG.U, "Receiver didn’t finish the Ymodem transfer after {0} attempts.", PER.MaxFinishAttempts));
                            }

                            I.VE(A);
                            continue;
                        }

                        // With O null, the ACK ends the batch; otherwise L becomes PVW.J to wait
                        // for a second start byte before the first data step.
                        if (O == null)
                        {
                            L = PVW.A;
                            if (!Q)
                                this.RaiseEvent(this.CreateEventArgs(QPR.J, DPR.I));
                        }
                        else
                            L = PVW.J;

                        return 1;

                    case PVW.J:
                        // A retry in this state calls I.VE(A) and goes back to PVW.R, so the ACK
                        // of that step is awaited again.
                        result = WaitForStart(ref timeout, out retry);
                        if (result < 0)
                            return -1;
                        if (T)
                            return 1;
                        if (result == 0)
                        {
                            if (timeout <= 0)
                                return 0;

                            if (!retry)
                                continue;

                            // too many retries?
                            if (++packetAttempts >= PER.MaxPacketAttempts)
                                throw new TerminalException(TerminalExceptionStatus.VirtualTerminalProtocolViolation, string.Format(MG.U, "Receiver didn’t ACKed the Ymodem packet for {0} consecutive attempts.", PER.MaxPacketAttempts));

                            I.VE(A);

                            L = PVW.R;
                            continue;
                        }
                        packetAttempts = 0;

                        L = PVW.I;

                        return 1;

                    case PVW.I:
                        // send data
                        {
                            // The returned count is added to both byte totals; useLargeBlocks is
                            // passed unchanged on every call.
                            int sent = I.SE(O, packetNumber++, useLargeBlocks, out endOfData);
                            fileBytes += sent;
                            totalBytes += sent;

                            // end of data?
                            if (Q && !endOfData)
                            {
                                MB();

                                endOfData = true;

                                // anounce end of data
                                I.NE();
                                I.VE(A);
                                endAnnounced = true;

                                L = PVW.C;
                            }
                            else
                            {
                                // On the normal path MB() runs only after the last step; a DPR.B
                                // answer sets Q, so the next PVW.I visit takes the early-end
                                // branch above.
                                if (endOfData)
                                    MB();

                                I.VE(A);
                                L = PVW.C;

                                FileSendingEventArgs dataArgs = this.CreateEventArgs(QPR.R, DPR.R);
                                this.RaiseEvent(dataArgs);

                                // manual flow control
                                switch (dataArgs.Action)
                                {
                                    case DPR.R:
                                        break;

                                    case DPR.B:
                                        Q = true;
                                        return 1;

                                    default:
                                        throw new InvalidOperationException("Invalid action.");
                                }
                            }

                            return 1;
                        }

                    case PVW.C:
                        // acceptTrailing is true only while waiting for the confirmation of the
                        // announced end.
                        result = WaitForAck(ref timeout, out retry, endAnnounced, false);
                        if (result < 0)
                            return -1;
                        if (T)
                            return 1;
                        if (result == 0)
                        {
                            if (timeout <= 0)
                                return 0;

                            if (!retry)
                                continue;

                            // too many retries?
                            if (++packetAttempts >= PER.MaxPacketAttempts)
                                throw new TerminalException(TerminalExceptionStatus.VirtualTerminalProtocolViolation, string.Format(MG.U, "Receiver didn’t ACKed the Ymodem packet for {0} consecutive attempts.", PER.MaxPacketAttempts));

                            I.VE(A);

                            continue;
                        }

                        packetAttempts = 0;

                        // A file ends in two ACK rounds: the first ACK after the last data
                        // triggers the announcement and keeps L at PVW.C, and the second one
                        // increments fileCount and returns L to PVW.B.
                        if (endOfData)
                        {
                            if (!endAnnounced)
                            {
                                // anounce end of data
                                I.NE();
                                I.VE(A);
                                endAnnounced = true;

                                return 1;
                            }
                            else
                            {
                                // confirm end of data
                                fileCount++;
                                endAnnounced = false;
                                L = PVW.B;

                                // With Q set, no QPR.I event is raised for the file just
                                // confirmed.
                                if (Q)
                                    return 1;

                                var endArgs = this.CreateEventArgs(QPR.I, DPR.R);
                                this.RaiseEvent(endArgs);

                                switch (endArgs.Action)
                                {
                                    case DPR.R:
                                        return 1;

                                    case DPR.B:
                                        Q = true;
                                        return 1;

                                    default:
                                        throw new InvalidOperationException("Invalid action.");
                                }
                            }
                        }

                        // Any other ACK leads on to the next data step.
                        L = PVW.I;

                        return 1;

                    default:
                        throw new InvalidOperationException("Invalid state.");
                }
            }
        }

        // helper routines

        private int WaitForAck(ref int timeout, out bool retry, bool acceptTrailing, bool skipNoise)
        {
            // In streaming mode ('G'), ACKs are not awaited until end of data has been announced;
            // this also covers the ACK of each file's first step.
            if (isStreaming)
            {
                if (!endAnnounced)
                {
                    retry = false;
                    return 1;
                }
            }

            int count = ReadResponse(ref timeout, out retry);
            if (count <= 0)
                return count;

            // Resetting receivedCount consumes the read bytes, so the next ReadResponse waits
            // afresh unless the trailing-byte case below keeps one.
            receivedCount = 0;

            // expecting ACK
            if (skipNoise)
            {
                // skip ACK, SOH, BEL and/or IAC blocks
                if (receiveBuffer[0] == 0x06/*ACK*/ || receiveBuffer[0] == 0x01/*SOH*/ || receiveBuffer[0] == 0x07/*BEL*/ || receiveBuffer[0] == 0xFF/*IAC*/ || (this.R == TVW.I && receiveBuffer[0] == 0xF2/*TN_NOP*/))
                {
                    count--;
                    int offset = 1;
                    if (this.R == TVW.I)
                    {
                        for (; count > 0 && offset < receiveBuffer.Length && receiveBuffer[offset] == 242; offset++, count--)
                        {
                        }
                    }

                    if (count > 0)
                        J.RE(receiveBuffer, offset, count);

                    return 1;
                }
            }

            if (receiveBuffer[count - 1] == 0x06/*ACK*/)
                return 1;

            // For example, 06 43 arrives as one read: the 0x43 is moved to the front with
            // receivedCount 1, so the following WaitForStart in PVW.J sees 'C' without waiting.
            if (acceptTrailing && count >= 2 && receiveBuffer[count - 2] == 0x06/*ACK*/)
            {
                receiveBuffer[0] = receiveBuffer[count - 1];
                receivedCount = 1;
                return 1;
            }

            retry = true;
            return 0;
        }

        private int WaitForStart(ref int timeout, out bool retry)
        {
            int count = ReadResponse(ref timeout, out retry);
            if (count <= 0)
                return count;

            receivedCount = 0;

            // Only the last byte received decides the outcome; earlier bytes in the same read are
            // ignored.
            switch (receiveBuffer[count - 1])
            {
                case 0x43/*C*/:
                    isStreaming = false;
                    break;

                case 0x47/*G*/:
                    isStreaming = true;
                    break;

                default:
                    retry = true;
                    return 0;
            }

            return 1;
        }

        private int ReadResponse(ref int timeout, out bool retry)
        {
            // When WaitForAck has kept a byte, the wait is skipped; J.HE(1) is checked, and if it
            // returns 0 the kept byte is returned as it stands.
            if (receivedCount == 0)
            {
                while (true)
                {
                    int result = WaitForData(ref timeout, out retry);
                    if (result < 0)
                        return -1;
                    if (result == 0)
                    {
                        // Waiting continues while time remains and no keep-alive retry is due;
                        // otherwise 0 is returned with retry as WaitForData set it.
                        if (timeout > 0 && !retry)
                            continue;
                        return 0;
                    }
                    break;
                }

                receivedCount = J.WE(receiveBuffer, 0, receiveBuffer.Length);

                // check for CAN
                CheckCancel(receivedCount);
            }
            else
            {
                retry = false;

                // check if any more data
                int available = J.HE(1);
                if (available < 0)
                    return -1;
                if (available == 0)
                    return receivedCount;

                // read rest
                if (receivedCount < receiveBuffer.Length)
                {
                    int read = J.WE(receiveBuffer, receivedCount, this.receiveBuffer.Length - receivedCount);
                    if (read > 0)
                    {
                        receivedCount += read;

                        // check for CAN
                        CheckCancel(read);
                    }
                }
            }

            // A cancel detected in this read makes the result 0, and callers then check T before
            // anything else.
            if (T)
                return 0;

            // buffer full, keep reading to search for CAN
            while (receivedCount == this.receiveBuffer.Length)
            {
                int available = J.HE(1);
                if (available <= 0)
                    break;

                Buffer.BlockCopy(this.receiveBuffer, this.receiveBuffer.Length - 2, this.receiveBuffer, 0, 2);
                int read = J.WE(this.receiveBuffer, 2, this.receiveBuffer.Length - 2);
                if (read > 0)
                {
                    receivedCount = 2 + read;
                    this.CheckCancel(read);
                    if (T)
                        return 0;
                }
            }

            return receivedCount;
        }

        private void CheckCancel(int count)
        {
            // Only the count newly read bytes at the end of the valid range are scanned;
            // cancelCount carries over, so a 0x18 ending one read and another starting the next
            // still cancel.
            for (int index = Math.Max(0, receivedCount - count); index < receivedCount; index++)
            {
                if (receiveBuffer[index] == 0x18/*CAN*/)
                {
                    cancelCount++;
                    if (cancelCount >= 2)
                    {
                        // cancel by remote receiver
                        T = true;
                        Q = true;
                        return;
                    }
                }
                else
                    cancelCount = 0;
            }
        }

        private int WaitForData(ref int timeout, out bool retry)
        {
            retry = false;

            int wait;

            // For example, with C set and A.LastSend 8950 ms ago, left is 50 and the wait is
            // MG.PB(100, timeout, left) * 1000; once left or timeout is 0 or below, the wait
            // becomes 1.
            if (C)
            {
                // keep-alive aware full timeout
                int left = PER.KeepAliveTimeout - (Environment.TickCount - this.A.LastSend);
                wait = (timeout > 0 && left > 0 ? MG.PB(100, timeout, left) * 1000 : 1);
            }
            else
                wait = (timeout <= 0 ? 1 : Math.Min(100, timeout) * 1000);

            int result = J.HE(wait);
            if (result < 0)
            {
                // A negative result from J.HE sets L to PVW.A, so later IB calls return 1 at once.
                L = PVW.A;
                return -1;
            }

            if (result == 0 && C)
            {
                // A retry is reported only when nothing arrived, C is set and at least 9000 ms
                // have passed since A.LastSend; callers then call I.VE(A).
                retry = Environment.TickCount - this.A.LastSend >= PER.KeepAliveTimeout;
            }

            // For example, with U at 1000 and D taken 400 ms ago, timeout becomes 600.
            timeout = U - (Environment.TickCount - D);

            return result;
        }

        private FileSendingEventArgs CreateEventArgs(QPR state, DPR action)
        {
            // Each call captures the current name, length, time and counters, so every event
            // reflects the state at the moment it is raised.
            return new FileSendingEventArgs(state, fileName, fileLength, lastWriteTime, action, fileBytes, totalBytes, fileCount);
        }
    }
}
