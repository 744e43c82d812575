/*
 * Receives a batch of files over a terminal byte stream using a state machine. Callers invoke
 * Process repeatedly, and each call advances one step and returns 1. It returns 0 when the read
 * timeout runs out with no data, and -1 when waiting on the receiver fails. Pending sends the
 * start byte. Begin reads and checks packet 0, which carries the file name, size and modification
 * time. Receiving writes numbered data packets into the file stream until an end of transmission
 * arrives. The notifier is consulted through ProcessAction at each header, data packet, file end
 * and batch end, and its response decides whether to go on or abort.
 */
using System;
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
    internal class YAssetTransferReceiver : AbstractAssetTransferReceiver
    {
        /// <summary>
        /// Caps how many times the start byte is sent, or an end of transmission is seen in place
        /// of a header, before the first file arrives; later files are not counted.
        /// </summary>
        private const int BeginAttemptLimit = 10;

        protected readonly ReceiveNotifier notifier;

        /// <summary>
        /// In stream mode data packets are not acknowledged one by one, and the first end of
        /// transmission completes the file.
        /// </summary>
        private readonly bool isStreamMode;

        private readonly byte startByte;

        /// <summary>
        /// Expected number of the next data packet. It is a byte, so after 255 it wraps to 0, and
        /// the check for a repeated packet uses the same byte arithmetic.
        /// </summary>
        private byte currentPacketNumber;

        /// <summary>
        /// First byte passed to TryReadPacket for the next header read: the start byte for the
        /// first file, 13 after a completed file, and null once one header read has been tried.
        /// </summary>
        private byte? packetNumberToSend;

        /// <summary>
        /// Updated by input.IsCancelRequest; when it reaches 2 the transfer ends and unread bytes
        /// are put back. Any packet that is not a cancel request resets it to 0.
        /// </summary>
        private int eotReceivedDelay;

        private int receiveTimeoutTotalElapsed;

        /// <summary>
        /// Set when a first end of transmission was answered with SendCancel in non-stream mode, so
        /// that the next one completes the file.
        /// </summary>
        private bool lastInputWasNAK;

        /// <summary>
        /// True while the notifier leaves the header decision pending; the next Begin step then
        /// skips reading and asks the notifier again with the same input.
        /// </summary>
        private bool initPacketReceived;

        /// <summary>
        /// Set when packet 0 arrives right after that SendCancel. The file is then completed
        /// without acknowledgement, and the packet still held in input is handled in Begin.
        /// </summary>
        private bool isError;

        private int beginAttempts;

        private string fileName;

        private long? fileSize;

        private DateTime? fileModified;

        private long fileBytesReceived;

        /// <summary>
        /// Bytes of the last data packet that WriteData did not write. They are written as fill
        /// bytes only when another in-order data packet follows, so any left over from a file's
        /// final packet are dropped.
        /// </summary>
        private int currentPacketExcessBytesSkipped;

        private long totalBytesReceived;

        private int filesReceived;

        public YAssetTransferReceiver(AssetTransferType channelType, AssetTransferRemoteSender sender, AssetTransferLocalReceiver receiver, ReceiveNotifier notifier, Action<LogLevel, string> log, bool streamMode, bool timeoutDriven)
            : base(channelType, sender, receiver, log, timeoutDriven)
        {
            this.notifier = notifier;
            isStreamMode = streamMode;
            // 'G' for stream mode and 'C' otherwise. The same byte is sent before each file and is
            // the expected first byte of the first header read.
            startByte = (streamMode ? (byte)'G' : (byte)'C');
            packetNumberToSend = startByte;
        }

        protected override void OnInputEnded(Exception exception)
        {
            ProcessAction(CreateException(ReceiveEvent.InputEnded, null, ReceiveResponse.Continue));
        }

        protected override void OnLocalRequestedAbort()
        {
            ProcessAction(CreateException(ReceiveEvent.AbortRequested, null, ReceiveResponse.Continue));
        }

        private void ProcessAction(AcceptAssetReceiveData action)
        {
            // Runs the handler through the base class InvokeNotifier; callers then read Response,
            // FileStream, FileContext and IsPending from the same action object.
            InvokeNotifier(delegate
            {
                notifier.EndProcessing(action);
            });
        }

        protected override void FlushOutput()
        {
            // isOutputEnded is set in TryReadPacket when a cancel request ends the transfer, and
            // nothing is flushed after that.
            if (!isOutputEnded)
            {
                sender.Flush();
            }
        }

        protected override int Process(int readTimeout)
        {
            // The loop repeats only where a step uses continue; every other path returns, so one
            // call normally performs one step.
            while (true)
            {
                AcceptAssetReceiveData data;
                switch (state)
                {
                    case State.Pending:
                        // Attempts are limited only before the first file; between files the start
                        // byte is resent without limit.
                        if (filesReceived == 0)
                        {
                            if (++beginAttempts > BeginAttemptLimit)
                            {
                                throw new TerminalException(TerminalExceptionStatus.ProtocolError, Rebex.Resources.Format("Sender didn’t start to send the file after {0} attempts.", BeginAttemptLimit));
                            }
                        }
                        sender.Send(startByte);
                        state = State.Begin;
                        continue;

                    case State.Begin:
                        if (!initPacketReceived)
                        {
                            if (!input.HasBufferedData)
                            {
                                // Milliseconds of silence after the last send before the start
                                // byte is resent: 2000 for the first file and 11000 for later
                                // ones.
                                int inactivityTimeout = (filesReceived == 0) ? 2000 : 11000;
                                int result = WaitForInputData(ref readTimeout, ref inactivityTimeout);
                                if (result < 0)
                                {
                                    return -1;
                                }
                                if (isTerminated)
                                {
                                    return 1;
                                }
                                if (result == 0)
                                {
                                    // inactivityTimeout drops to zero or below only in
                                    // timeout-driven mode; the next pass, in this call or a later
                                    // one, then resends the start byte from Pending.
                                    if (inactivityTimeout <= 0)
                                    {
                                        state = State.Pending;
                                    }
                                    if (readTimeout > 0)
                                    {
                                        continue;
                                    }
                                    return 0;
                                }
                            }
                            // An incomplete packet returns 1 so that the next call keeps reading.
                            // The expected first byte applies to this one read only.
                            if (!TryReadPacket(packetNumberToSend, false))
                            {
                                return 1;
                            }
                            packetNumberToSend = null;
                            // An end of transmission in place of a header counts as a failed
                            // attempt before any file and is answered with SendCancel. After a
                            // file it is acknowledged, and the state stays Begin.
                            if (input.IsEndOfTransmission)
                            {
                                if (filesReceived == 0)
                                {
                                    if (++beginAttempts > BeginAttemptLimit)
                                    {
                                        throw new TerminalException(TerminalExceptionStatus.ProtocolError, Rebex.Resources.Format("Sender didn’t start to send the file after {0} attempts.", BeginAttemptLimit));
                                    }
                                    SendCancel();
                                    return 1;
                                }
                                SendAcknowledgement();
                                return 1;
                            }
                            // An undamaged header with a wrong number is a protocol error. A
                            // damaged one is answered with SendCancel and read again on a later
                            // call.
                            if (input.PacketNumber != 0)
                            {
                                if (!input.IsPacketDamaged())
                                {
                                    throw new TerminalException(TerminalExceptionStatus.ProtocolError, Rebex.Resources.Format("Invalid packet number received (expected 0x00, received 0x{0:X2}).", input.PacketNumber));
                                }
                                SendCancel();
                                return 1;
                            }
                            input.ParseFileInformation(out fileName, out fileSize, out fileModified);
                            fileBytesReceived = 0L;
                            currentPacketExcessBytesSkipped = 0;
                            // A header without a file name ends the batch. It is acknowledged,
                            // bytes read past it are returned to the receiver, and the state
                            // becomes Terminated, so later calls return 1.
                            if (fileName == null)
                            {
                                SendAcknowledgement();
                                int i = input.PutBack(receiver);
                                log(LogLevel.Debug, Rebex.Resources.Format("Put back {0} byte(s).", i));
                                state = State.Terminated;
                                ProcessAction(CreateException(ReceiveEvent.BatchCompleted, null, ReceiveResponse.Continue));
                                return 1;
                            }
                        }
                        if (isTerminated)
                        {
                            return 1;
                        }
                        // Abort is passed as the initial response for the header event.
                        data = CreateException(ReceiveEvent.FileHeaderReceived, input, ReceiveResponse.Abort);
                        try
                        {
                            ProcessAction(data);
                            if (isTerminated)
                            {
                                return 1;
                            }
                        }
                        catch
                        {
                            // The stream and context the handler may already have set are stored
                            // in the base fields before the exception propagates.
                            fileStream = data.FileStream;
                            fileContext = data.FileContext;
                            throw;
                        }
                        // A pending decision returns without any reply; the next call comes back
                        // here with initPacketReceived true.
                        initPacketReceived = data.IsPending;
                        if (initPacketReceived)
                        {
                            return 1;
                        }
                        switch (data.Response)
                        {
                            case ReceiveResponse.Abort:
                                isTerminated = true;
                                return 1;
                            case ReceiveResponse.Continue:
                                fileStream = data.FileStream;
                                fileContext = data.FileContext;
                                // Acknowledges the header, then sends the start byte again before
                                // data packets numbered from 1 are expected.
                                SendAcknowledgement();
                                currentPacketNumber = 1;
                                sender.Send(startByte);
                                state = State.Receiving;
                                return 1;
                            default:
                                throw new InvalidOperationException("Invalid action.");
                        }

                    case State.Receiving:
                        if (!isError)
                        {
                            if (!input.HasBufferedData)
                            {
                                // After 11000 ms without data since the last send, SendCancel is
                                // sent; unlike in Begin, the state does not change.
                                int inactivityTimeout = 11000;
                                int result = WaitForInputData(ref readTimeout, ref inactivityTimeout);
                                if (result < 0)
                                {
                                    return -1;
                                }
                                if (isTerminated)
                                {
                                    return 1;
                                }
                                if (result == 0)
                                {
                                    if (inactivityTimeout <= 0)
                                    {
                                        SendCancel();
                                    }
                                    if (readTimeout > 0)
                                    {
                                        continue;
                                    }
                                    return 0;
                                }
                            }
                            // Passes isStreamMode, so in non-stream mode a bad packet followed by
                            // more data is dropped and the read is retried.
                            if (!TryReadPacket(null, isStreamMode))
                            {
                                return 1;
                            }
                        }
                        if (isError || input.IsEndOfTransmission)
                        {
                            // Non-stream mode needs two ends of transmission: the first is
                            // answered with SendCancel and the step returns, and the second
                            // completes the file.
                            if (!isStreamMode)
                            {
                                if (!lastInputWasNAK)
                                {
                                    lastInputWasNAK = true;
                                    SendCancel();
                                    return 1;
                                }
                                lastInputWasNAK = false;
                            }
                            CompleteFile();
                            filesReceived++;
                            // When isError is set, no end of transmission was received, so none is
                            // acknowledged; the header that arrived instead is still in input.
                            if (!isError)
                            {
                                SendAcknowledgement();
                            }
                            data = CreateException(ReceiveEvent.FileCompleted, null, ReceiveResponse.Continue);
                            ProcessAction(data);
                            switch (data.Response)
                            {
                                case ReceiveResponse.Abort:
                                    isTerminated = true;
                                    return 1;
                                case ReceiveResponse.Continue:
                                    if (isTerminated)
                                    {
                                        return 1;
                                    }
                                    if (isError)
                                    {
                                        isError = false;
                                        state = State.Begin;
                                        continue;
                                    }
                                    // The next header read expects 13 as its first byte, and
                                    // Pending sends the start byte for the next file without
                                    // counting attempts.
                                    packetNumberToSend = 13;
                                    state = State.Pending;
                                    return 1;
                                default:
                                    throw new InvalidOperationException("Invalid action.");
                            }
                        }
                        // With currentPacketNumber 5, packet 4 is acknowledged again as a repeat.
                        // Packet 0 after a cancelled end of transmission sets isError. Any other
                        // undamaged number is a protocol error.
                        if (input.PacketNumber != currentPacketNumber)
                        {
                            if (input.PacketNumber != (byte)(currentPacketNumber - 1))
                            {
                                if (input.PacketNumber == 0 && lastInputWasNAK)
                                {
                                    isError = true;
                                    continue;
                                }
                                if (!input.IsPacketDamaged())
                                {
                                    throw new TerminalException(TerminalExceptionStatus.ProtocolError, Rebex.Resources.Format("Invalid packet number received (expected 0x{0:X2}, received 0x{1:X2}).", currentPacketNumber, input.PacketNumber));
                                }
                                SendCancel();
                                return 1;
                            }
                            SendAcknowledgement();
                            // If no file bytes have been counted yet, as when header packet 0
                            // repeats while packet 1 is expected, the start byte is also sent
                            // again.
                            if (fileBytesReceived == 0L)
                            {
                                sender.Send(startByte);
                            }
                            return 1;
                        }
                        // The packet is acknowledged but kept in input, because its data is
                        // written below and it is discarded only afterwards.
                        SendAcknowledgement(false);
                        currentPacketNumber++;
                        // Bytes skipped in the previous packet are written now as fill bytes. With
                        // DataLength 1024 and 1000 bytes written, 24 are skipped, so the next
                        // packet first writes 24 fill bytes and both counters grow by 24.
                        if (currentPacketExcessBytesSkipped > 0)
                        {
                            WriteInputBuffer();
                            fileBytesReceived += currentPacketExcessBytesSkipped;
                            totalBytesReceived += currentPacketExcessBytesSkipped;
                        }
                        int written = input.WriteData(fileStream, input.DataOffset, input.DataLength);
                        fileBytesReceived += written;
                        totalBytesReceived += written;
                        // WriteData may write fewer than DataLength bytes; the remainder is
                        // remembered here instead of being written.
                        currentPacketExcessBytesSkipped = input.DataLength - written;
                        input.DiscardPacket();
                        data = CreateException(ReceiveEvent.DataReceived, null, ReceiveResponse.Continue);
                        ProcessAction(data);
                        switch (data.Response)
                        {
                            case ReceiveResponse.Continue:
                                return 1;
                            case ReceiveResponse.Abort:
                                isTerminated = true;
                                return 1;
                            default:
                                throw new InvalidOperationException("Invalid action.");
                        }

                    case State.Terminated:
                        return 1;

                    default:
                        throw new InvalidOperationException("Invalid state.");
                }
            }
        }

        /// <summary>
        /// Reads one packet into input. It returns true when a packet is ready, and false when the
        /// packet is incomplete, was a cancel request, or was rejected with SendCancel.
        /// </summary>
        private bool TryReadPacket(byte? expectedFirstByte, bool streamMode)
        {
            while (true)
            {
                bool isInvalid;
                if (!input.TryRead(receiver, expectedFirstByte, out isInvalid))
                {
                    return false;
                }
                // An invalid read may be a cancel request. Once eotReceivedDelay reaches 2, output
                // is marked ended, the transfer is terminated and unread bytes go back to the
                // receiver.
                if (isInvalid && input.IsCancelRequest(ref eotReceivedDelay, ref receiveTimeoutTotalElapsed))
                {
                    if (eotReceivedDelay >= 2)
                    {
                        isOutputEnded = true;
                        isTerminated = true;
                        int i = input.PutBack(receiver);
                        log(LogLevel.Debug, Rebex.Resources.Format("Put back {0} byte(s).", i));
                    }
                    input.DiscardPacket();
                    return false;
                }
                eotReceivedDelay = 0;
                if (!streamMode)
                {
                    if (!isInvalid && input.IsAccepted)
                    {
                        return true;
                    }
                    // A bad packet is dropped without reply if more data is buffered or arrives
                    // within WaitForData(1). A valid but unaccepted packet with nothing after it
                    // still returns true below.
                    if (input.HasBufferedData || receiver.WaitForData(1) > 0)
                    {
                        input.DiscardPacket();
                        continue;
                    }
                }
                if (!isInvalid)
                {
                    return true;
                }
                SendCancel();
                return false;
            }
        }

        /// <summary>
        /// Waits once for input and recalculates both timeouts. It returns the receiver's result: a
        /// negative value terminates the state machine, and 0 means nothing arrived.
        /// </summary>
        private int WaitForInputData(ref int readTimeout, ref int inactivityTimeout)
        {
            int waitTime;
            if (isTimeoutDriven)
            {
                int remaining = inactivityTimeout - (Environment.TickCount - sender.LastSendTickCount);
                // With inactivityTimeout 2000 and the last send 1950 ms ago, 50 remains, so the
                // wait is min(100, readTimeout, 50) * 1000. If either value is used up, a wait of
                // 1 only polls.
                waitTime = (readTimeout > 0 && remaining > 0) ? (EnumerableUtil.Min(new int[] { 100, readTimeout, remaining }) * 1000) : 1;
            }
            else
            {
                // In this mode inactivityTimeout is never reduced, so the callers' resend and
                // cancel branches on inactivity do not fire.
                waitTime = (readTimeout <= 0) ? 1 : (Math.Min(100, readTimeout) * 1000);
            }
            int result = receiver.WaitForData(waitTime);
            if (result < 0)
            {
                state = State.Terminated;
                return -1;
            }
            if (result == 0 && isTimeoutDriven)
            {
                // Becomes the time left since the last send: 2000 with 2500 ms elapsed gives -500,
                // which callers treat as expired.
                inactivityTimeout = inactivityTimeout - (Environment.TickCount - sender.LastSendTickCount);
            }
            // readTimeout becomes what remains of processTimeout, measured from
            // processStartTickCount in the base class.
            readTimeout = processTimeout - (Environment.TickCount - processStartTickCount);
            return result;
        }

        /// <summary>
        /// Builds the action passed to ProcessAction: a snapshot of the current file information
        /// and counters, plus the given event, input and initial response.
        /// </summary>
        private AcceptAssetReceiveData CreateException(ReceiveEvent receiveEvent, AssetByteSequenceReceiver inputReceiver, ReceiveResponse response)
        {
            return new AcceptAssetReceiveData(receiveEvent, inputReceiver, fileName, fileSize, fileModified, response, fileBytesReceived, totalBytesReceived, filesReceived);
        }

        private void WriteInputBuffer()
        {
            byte[] array = new byte[currentPacketExcessBytesSkipped];
            // Fills every skipped position with byte value 26.
            ArrayUtil.Fill(array, 0, currentPacketExcessBytesSkipped, (byte)26);
            fileStream.Write(array, 0, currentPacketExcessBytesSkipped);
        }

        private void SendAcknowledgement()
        {
            SendAcknowledgement(true);
        }

        private void SendAcknowledgement(bool discardPacket)
        {
            if (discardPacket)
            {
                input.DiscardPacket();
            }
            // In stream mode byte 6 is sent only when input reports an end of transmission; in
            // other modes every call sends it.
            if (!isStreamMode || input.IsEndOfTransmission)
            {
                sender.Send(6);
            }
        }

        private void SendCancel()
        {
            // Drops the buffered packet before sending byte 21, so the next read starts from new
            // input.
            input.DiscardPacket();
            sender.Send(21);
        }
    }
}
