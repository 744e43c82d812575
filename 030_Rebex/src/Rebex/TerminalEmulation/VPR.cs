/*
 * Drives the receiving side of a Ymodem transfer as a state machine over PVW values. PVW.B passes
 * the ready byte ('G' when streaming, 'C' otherwise) to A.J, PVW.R reads the header packet and
 * asks the handler Z through a FileReceivingEventArgs whether to take the file, and PVW.I handles
 * data packets and the end of each file. Packets arrive through ReadPacket, which also watches for
 * CAN, while SendAck and SendNak pass 0x06 and 0x15 to A.J. A header with a null file name ends
 * the batch, and each IB call returns 1 after a step, 0 on timeout and -1 on read failure.
 */
using System;
using Rebex.IO;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Data written to O is counted in fileBytes and totalBytes; a new file restarts fileBytes from
    /// 0, while totalBytes keeps growing across the batch.
    /// </summary>
    internal class VPR : EVW
    {
        /// <summary>
        /// Counted only while fileCount is 0, both in PVW.B and on rejected headers; the
        /// pre-increment check throws on the 11th attempt, and the counter is never reset.
        /// </summary>
        private const int MaxStartAttempts = 10;

        protected readonly DNW Z;
        private readonly bool isStreaming;
        private readonly byte readyChar;
        /// <summary>
        /// A byte, so it wraps from 255 to 0; set to 1 when a file is accepted.
        /// </summary>
        private byte expectedPacket;
        /// <summary>
        /// Passed to ReadPacket when a header is read; it starts as readyChar, is cleared after the
        /// first header read, and becomes 0x0D after a file ends normally.
        /// </summary>
        private byte? pendingChar;
        private int cancelCount;
        /// <summary>
        /// Passed by reference to I.ZE together with cancelCount; the transfer is cancelled once
        /// I.ZE returns true with cancelCount at 2 or more.
        /// </summary>
        private int cancelState;
        /// <summary>
        /// In non-streaming mode, the first end indication of a file is answered with NAK and sets
        /// this flag; the second one is accepted and clears it.
        /// </summary>
        private bool eotReceived;
        /// <summary>
        /// When the handler sets WaitForExecution, IB returns early, and the next PVW.R visit skips
        /// the read and raises the start event again for the same header.
        /// </summary>
        private bool waitingForExecution;
        /// <summary>
        /// Set when packet 0 arrives after the first end indication; that file is then closed
        /// without an ACK, and control goes straight to PVW.R, so no ready byte is sent.
        /// </summary>
        private bool headerPending;
        private int startAttempts;
        private string fileName;
        private long? fileLength;
        private DateTime? lastWriteTime;
        private long fileBytes;
        /// <summary>
        /// DataLength minus the count returned by I.ME; it is written as 0x1A bytes only when
        /// another in-order packet follows, so the remainder of a file's last packet is never
        /// written.
        /// </summary>
        private int pendingRest;
        private long totalBytes;
        private int fileCount;

        // ctor

        public VPR(TVW terminalType, SNW output, MNW input, DNW handler, Action<LogLevel, string> log, bool streaming, bool keepAlive) : base(terminalType, output, input, log, keepAlive)
        {
            this.Z = handler;
            isStreaming = streaming;
            readyChar = streaming ? (byte)0x47/*G*/ : (byte)0x43/*C*/;
            pendingChar = readyChar;
        }

        // basic overrides

        protected override void AB(System.Exception error)
        {
            // Reports QPR.C with no packet; the exception itself is not put into the arguments.
            this.RaiseEvent(this.CreateEventArgs(QPR.C, null, TPR.R));
        }

        protected override void KB()
        {
            this.RaiseEvent(this.CreateEventArgs(QPR.A, null, TPR.R));
        }

        private void RaiseEvent(FileReceivingEventArgs args)
        {
            this.SB(() => { this.Z.Z(args); });
        }

        protected override void FB()
        {
            // A.C() is skipped when T is set, as it is after two CAN bytes.
            if (!T)
                this.A.C();
        }

        // main engine

        protected override int IB(int timeout)
        {
            while (true)
            {
                switch (L)
                {
                    case PVW.B:

                        // Attempts are limited only before the first file; later batches can wait
                        // indefinitely here.
                        if (fileCount == 0)
                        {
                            if (++startAttempts > MaxStartAttempts)
                                throw new TerminalException(TerminalExceptionStatus.VirtualTerminalProtocolViolation, string.Format(MG.U, "Sender didn’t start to send the file after {0} attempts.", MaxStartAttempts));
                        }

                        this.A.J(readyChar);
                        L = PVW.R;
                        continue;

                    case PVW.R:

                        if (!waitingForExecution)
                        {
                            if (!I.WE)
                            {
                                // A header is awaited for 2000 ms before the first file and 11000
                                // ms afterwards; on expiry L falls back to PVW.B, which sends the
                                // ready byte again.
                                var remaining = (fileCount == 0 ? 2000 : 11000);

                                int result = this.WaitForData(ref timeout, ref remaining);
                                if (result < 0)
                                    return -1;
                                if (Q)
                                    return 1;
                                if (result == 0)
                                {
                                    if (remaining <= 0)
                                        L = PVW.B;
                                    if (timeout > 0)
                                        continue;
                                    return 0;
                                }
                            }

                            // A false result means no complete packet or a cancel already handled,
                            // and the step ends with 1.
                            if (!this.ReadPacket(pendingChar, false))
                                return 1;
                            pendingChar = null;

                            // Before the first file this counts as a failed start and is answered
                            // with NAK; later it is acknowledged.
                            if (I.RE)
                            {
                                if (fileCount == 0)
                                {
                                    if (++startAttempts > MaxStartAttempts)
                                        throw new TerminalException(TerminalExceptionStatus.VirtualTerminalProtocolViolation, string.Format(MG.U, "Sender didn’t start to send the file after {0} attempts.", MaxStartAttempts));

                                    SendNak();
                                    return 1;
                                }
                                else
                                {
                                    SendAck();
                                    return 1;
                                }
                            }
                            else if (I.Id != 0)
                            {
                                if (!I.KE())
                                    throw new TerminalException(TerminalExceptionStatus.VirtualTerminalProtocolViolation, string.Format(MG.U, "Invalid packet number received (expected 0x00, received 0x{0:X2}).", I.Id));
                                SendNak();
                                return 1;
                            }

                            // have filename
                            I.XE(out fileName, out fileLength, out lastWriteTime);
                            fileBytes = 0;
                            pendingRest = 0;

                            // check empty filename (Ymodem batch termination)
                            if (fileName == null)
                            {
                                // don't lose already read data
                                SendAck();

                                // put back what was already readed
                                int putBack = I.UE(J);
                                M(LogLevel.Verbose, string.Format("Put back {0} bytes.", putBack));

                                // end
                                L = PVW.A;
                                this.RaiseEvent(this.CreateEventArgs(QPR.J, null, TPR.R));

                                return 1;
                            }
                        }

                        if (Q)
                            return 1;

                        // The action starts as TPR.B, so a handler that does not change it stops
                        // the transfer by setting Q.
                        FileReceivingEventArgs startArgs = this.CreateEventArgs(QPR.B, I, TPR.B);
                        try
                        {
                            this.RaiseEvent(startArgs);

                            if (Q)
                                return 1;
                        }
                        catch
                        {
                            // O and N are recorded from the arguments before rethrowing, so the
                            // stream the handler supplied is kept on failure.
                            O = startArgs.OutputStream;
                            N = startArgs.StreamOwner;
                            throw;
                        }

                        waitingForExecution = startArgs.WaitForExecution;
                        if (waitingForExecution)
                            return 1;

                        switch (startArgs.Action)
                        {
                            case TPR.B:
                                Q = true;
                                return 1;

                            case TPR.R:
                                // Accepting a file acknowledges the header, expects packet 1, and
                                // passes the ready byte to A.J again before data starts.
                                O = startArgs.OutputStream;
                                N = startArgs.StreamOwner;

                                // don't lose already read data
                                SendAck();

                                // Xmodem readiness indicator sent here
                                expectedPacket = 1;
                                this.A.J(readyChar);
                                L = PVW.I;

                                return 1;

                            default:
                                throw new InvalidOperationException("Invalid action.");
                        }

                    case PVW.I:

                        if (!headerPending)
                        {
                            if (!I.WE)
                            {
                                // With C set, 11000 ms of silence since A.LastSend sends a NAK;
                                // without C, remaining never shrinks, so no NAK is sent on
                                // silence.
                                var remaining = 11000;

                                int result = this.WaitForData(ref timeout, ref remaining);
                                if (result < 0)
                                    return -1;
                                if (Q)
                                    return 1;
                                if (result == 0)
                                {
                                    if (remaining <= 0)
                                        this.SendNak();
                                    if (timeout > 0)
                                        continue;
                                    return 0;
                                }
                            }

                            if (!this.ReadPacket(null, isStreaming))
                                return 1;
                        }

                        // headerPending skips the read above, and the existing packet state is
                        // reused here.
                        if (headerPending || I.RE)
                        {
                            // any EOT received?
                            if (!isStreaming)
                            {
                                if (!eotReceived)
                                {
                                    eotReceived = true;
                                    SendNak();
                                    return 1;
                                }
                                else
                                    eotReceived = false;
                            }

                            // any CAN?
                            // already checked in ReadPacket

                            MB();
                            fileCount++;

                            // don't lose already read data
                            if (!headerPending)
                                SendAck();

                            var endArgs = this.CreateEventArgs(QPR.I, null, TPR.R);
                            this.RaiseEvent(endArgs);

                            switch (endArgs.Action)
                            {
                                case TPR.B:
                                    Q = true;
                                    return 1;

                                case TPR.R:
                                    if (Q)
                                        return 1;

                                    // wait for more packets
                                    if (headerPending)
                                    {
                                        headerPending = false;
                                        L = PVW.R;
                                        continue;
                                    }
                                    else
                                        pendingChar = 0x0D;
                                    break;

                                default:
                                    throw new InvalidOperationException("Invalid action.");
                            }

                            L = PVW.B;
                            return 1;
                        }
                        else if (I.Id == expectedPacket)
                        {
                            // The ACK is sent before the data is written; SendAck(false) leaves
                            // the packet in place for I.ME, and I.AE() runs only afterwards.
                            expectedPacket++;

                            // don't ack yet
                            this.SendAck(false);

                            // have some data?
                            if (pendingRest > 0)
                            {
                                this.WritePadding();
                                fileBytes += pendingRest;
                                totalBytes += pendingRest;
                            }

                            // read more
                            int written = I.ME(O, I.YE, I.DataLength);

                            // increase counters
                            fileBytes += written;
                            totalBytes += written;

                            // store the data rests
                            pendingRest = I.DataLength - written;

                            // ACK it
                            I.AE();

                            // announce
                            var dataArgs = this.CreateEventArgs(QPR.R, null, TPR.R);
                            this.RaiseEvent(dataArgs);

                            switch (dataArgs.Action)
                            {
                                case TPR.B:
                                    Q = true;
                                    return 1;

                                case TPR.R:
                                    break;

                                default:
                                    throw new InvalidOperationException("Invalid action.");
                            }

                            return 1;
                        }
                        else if (I.Id == (byte)(expectedPacket - 1))
                        {
                            // already received packet, only ACK it
                            this.SendAck();

                            // for transfer without filename (rz)
                            if (fileBytes == 0)
                                this.A.J(readyChar);

                            return 1;
                        }
                        else if (I.Id == 0 && eotReceived)
                        {
                            // wait for more packets
                            headerPending = true;
                            continue;
                        }
                        else
                        {
                            // An out-of-sequence number throws unless I.KE() returns true, in
                            // which case it is answered with NAK.
                            if (!I.KE())
                                throw new TerminalException(TerminalExceptionStatus.VirtualTerminalProtocolViolation, string.Format(MG.U, "Invalid packet number received (expected 0x{0:X2}, received 0x{1:X2}).", expectedPacket, I.Id));
                            SendNak();
                            return 1;
                        }

                    case PVW.A:
                        return 1;

                    default:
                        throw new InvalidOperationException("Invalid state.");
                }
            }
        }

        // helper routines

        private bool ReadPacket(byte? response, bool streaming)
        {
            bool canceled;
            while (true)
            {
                // check for CAN
                if (!I.SE(J, response, out canceled))
                    return false;

                // any CAN?
                if (canceled)
                {
                    // Once I.ZE returns true, the packet is dropped through I.AE(); with two or
                    // more cancels, T and Q are set and the unread bytes are handed back through
                    // I.UE(J).
                    if (I.ZE(ref cancelCount, ref cancelState))
                    {
                        if (cancelCount >= 2)
                        {
                            // cancel by remote sender
                            T = true;
                            Q = true;

                            // put back what was already readed
                            int putBack = I.UE(J);
                            M(LogLevel.Verbose, string.Format("Put back {0} bytes.", putBack));
                        }

                        I.AE();
                        return false;
                    }
                }

                // Any packet that is not part of a completed cancel sequence resets cancelCount to
                // 0.
                cancelCount = 0;

                // In streaming mode the first packet is taken without looking for later CAN bytes.
                if (streaming)
                    break;

                // any EOT received
                if (!canceled && I.FE)
                    return true;

                // or wait for more data
                if (!I.WE)
                {
                    // no timeout is specified, to empty CAN etc.
                    if (J.HE(1) <= 0)
                        break;
                }

                I.AE();
            }

            // A cancel that did not reach the limit is answered with NAK, and no packet is
            // returned.
            if (canceled)
            {
                SendNak();
                return false;
            }

            return true;
        }

        private int WaitForData(ref int timeout, ref int remaining)
        {
            int wait;

            // For example, with remaining at 2000 and A.LastSend 500 ms ago, left is 1500 and
            // bounds the wait through MG.PB; at 0 or below, or with no timeout left, the wait is
            // 1.
            if (C)
            {
                // cancel-aware full timeout
                int left = remaining - (Environment.TickCount - this.A.LastSend);
                wait = (timeout > 0 && left > 0 ? MG.PB(100, timeout, left) * 1000 : 1);
            }
            else
                wait = (timeout <= 0 ? 1 : Math.Min(100, timeout) * 1000);

            int result = J.HE(wait);
            if (result < 0)
            {
                L = PVW.A;
                return -1;
            }

            // remaining loses the full time since A.LastSend, not just this wait; for example,
            // 2000 after 2100 ms becomes -100, so the caller treats the wait as expired.
            if (result == 0 && C)
                remaining -= (Environment.TickCount - this.A.LastSend);

            // The timeout is recomputed from U and D, which the calling code sets before IB runs.
            timeout = U - (Environment.TickCount - D);

            return result;
        }

        private FileReceivingEventArgs CreateEventArgs(QPR state, LPR packet, TPR action)
        {
            // packet is null for every event except the start event, which receives the current
            // header from I.
            return new FileReceivingEventArgs(state, packet, fileName, fileLength, lastWriteTime, action, fileBytes, totalBytes, fileCount);
        }

        private void WritePadding()
        {
            // pendingRest bytes filled through HM.U with 0x1A are written to O in one call.
            byte[] padding = new byte[pendingRest];
            HM.U(padding, 0, pendingRest, 0x1A);
            O.Write(padding, 0, pendingRest);
        }

        private void SendAck()
        {
            this.SendAck(true);
        }

        private void SendAck(bool consume)
        {
            if (consume)
                I.AE();

            // In streaming mode the ACK byte is not sent unless I.RE is true, so data packets get
            // no ACK, while end indications still do.
            if (isStreaming && !I.RE)
                return;

            this.A.J(0x06);
        }

        private void SendNak()
        {
            // The current packet is dropped through I.AE() before 0x15 is passed to A.J.
            I.AE();
            this.A.J(0x15);
        }
    }
}
