/*
 * Turns a ShellChannel into a character stream for a terminal. Bytes received from the channel are
 * buffered, decoded into a queue of pending text and handed out one char at a time, while outgoing
 * text and bytes are encoded and sent straight to the channel. Receive-side state (byte buffer,
 * pending text, put-back flag, channel reference) is guarded by syncRoot. Sends, resizes, breaks
 * and keep-alives lock sendBuffer instead, so they never wait on a receive that holds syncRoot.
 * lazgx attaches a channel and zpebi sets the options that pick the encoding; jxhjv closes or
 * disposes the channel, records an exit code and drops all buffered input.
 */
using System;
using System.IO;
using System.Text;

namespace ntxuo
{
    using Rebex;
    using Rebex.TerminalEmulation;

    internal class qdwfg : kipjv, lzqgp, pdubd, amxvr
    {
        private readonly object syncRoot;
        /// <summary>
        /// Raw bytes not yet decoded; in the lead-byte mode an incomplete multibyte sequence is
        /// kept at its start between receives.
        /// </summary>
        private readonly byte[] receiveBuffer;
        /// <summary>
        /// Serves two roles: decode output scratch, and in the default decoding mode a 256-entry
        /// table mapping each byte value to its char.
        /// </summary>
        private readonly char[] charBuffer;
        /// <summary>
        /// Count of valid bytes at the start of receiveBuffer; nonzero between calls only after a
        /// put-back or a split multibyte sequence.
        /// </summary>
        private int bufferedBytes;
        /// <summary>
        /// Set by fckmh so the next qsarn decodes the put-back bytes instead of receiving from the
        /// channel.
        /// </summary>
        private bool hasPutBack;
        private readonly MemoryStream sendBuffer;
        /// <summary>
        /// Decoded chars waiting to be read; chars before pendingIndex have already been consumed.
        /// </summary>
        private readonly StringBuilder pendingText;
        private int pendingIndex;
        private ShellChannel channel;
        private TerminalOptions options;
        /// <summary>
        /// Chosen by EncodingTools.abhii for the current encoding; selects which branch of qsarn
        /// decodes bytes.
        /// </summary>
        private btphu decodingMode;
        private Encoding encoding;
        private Decoder decoder;
        /// <summary>
        /// Set only when a RemoteExecute channel is closed through jxhjv(true); cleared when a new
        /// channel is attached.
        /// </summary>
        private int? exitCode;

        public bool crtpk => channel != null;

        public ShellChannel tpjkr => channel;

        public bool ltqgu => channel?.Connected ?? false;

        /// <summary>
        /// Falls back to ouwga.ikjhy when no channel is attached.
        /// </summary>
        public ouwga nnxtf => channel?.wcddg ?? ouwga.ikjhy;

        bool pdubd.mlixm
        {
            // Reads and writes pass through to the channel; with no channel the getter yields
            // false and the setter does nothing.
            get => channel?.ztgph ?? false;
            set
            {
                var current = channel;
                if (current != null) current.ztgph = value;
            }
        }

        bool amxvr.hmrpg
        {
            get => channel?.hygmk ?? false;
            set
            {
                var current = channel;
                if (current != null) current.hygmk = value;
            }
        }

        public qdwfg()
        {
            syncRoot = new object();
            receiveBuffer = new byte[32768];
            charBuffer = new char[256];
            // Reused for every Pick-mode send; the small initial capacity grows as needed.
            sendBuffer = new MemoryStream(4);
            pendingText = new StringBuilder();
            ((lzqgp)this).yzrbk();
        }

        public void lazgx(ShellChannel shellChannel)
        {
            // Resets the receive state so no text or bytes from a previous channel leak into the
            // new one.
            lock (syncRoot)
            {
                bufferedBytes = 0;
                pendingText.Length = 0;
                pendingIndex = 0;
                channel = shellChannel;
                exitCode = null;
            }
        }

        public TerminalOptions cihcm => options;

        public void zpebi(TerminalOptions terminalOptions)
        {
            options = terminalOptions;
            ((lzqgp)this).yzrbk();
        }

        /// <summary>
        /// Counts unread decoded chars plus one if raw bytes are still buffered; wpqqw and fckmh
        /// refuse to run while this is above zero.
        /// </summary>
        int lzqgp.lcjnc => (pendingText.Length - pendingIndex) + (bufferedBytes != 0 ? 1 : 0);

        /// <summary>
        /// Returns 1 if the channel has data, 0 if the poll timed out, and -1 if there is no
        /// channel or the poll reports anything else, in which case the channel is closed first.
        /// </summary>
        public int pfbre(int timeout)
        {
            lock (syncRoot)
            {
                switch (channel == null)
                {
                    case true:
                        return -1;

                    default:
                    {
                        var pollResult = channel.Poll(timeout);

                        switch (pollResult)
                        {
                            case PollResult.NoData:
                                {
                                    return 0;
                                }

                            case PollResult.DataAvailable:
                                {
                                    return 1;
                                }

                            default:
                                {
                                    jxhjv(true);
                                    return -1;
                                }
                        }
                    }
                }
            }
        }

        bool lzqgp.cupvr
        {
            get
            {
                lock (syncRoot)
                {
                    // Put-back bytes are decoded before deciding, so text put back counts as
                    // available.
                    if (hasPutBack) qsarn(pendingText);
                    if (pendingText.Length > pendingIndex) return true;
                    // With nothing decoded, the stream counts as readable as long as the channel
                    // is still connected.
                    return ltqgu;
                }
            }
        }

        int lzqgp.mszvt(int timeout)
        {
            lock (syncRoot)
            {
                if (hasPutBack) qsarn(pendingText);
                if (pendingText.Length > pendingIndex) return 1;
                // pfbre takes syncRoot again; C# locks are reentrant, so this does not block.
                return pfbre(timeout);
            }
        }

        public int sjneg => channel?.TerminalWidth ?? 0;

        public int giuon => channel?.TerminalHeight ?? 0;

        Encoding lzqgp.oykbm => encoding;

        bool lzqgp.yzrbk()
        {
            // With no options set, ASCII is used.
            var newEncoding = options != null ? options.Encoding : EncodingTools.ASCII;

            // A reference check: setting the same Encoding instance again keeps the decoder and
            // any partial sequence it holds.
            if (ReferenceEquals(encoding, newEncoding)) return false;

            encoding = newEncoding;
            decoder = encoding.GetDecoder();
            decodingMode = EncodingTools.abhii(encoding, charBuffer);

            return true;
        }

        /// <summary>
        /// Returns the next decoded char and how many remain after it, receiving and decoding more
        /// as needed; returns false only when the queue is empty and the channel is gone.
        /// </summary>
        bool lzqgp.ymxkj(out char character, out int remaining)
        {
            lock (syncRoot)
            {
                var available = pendingText.Length - pendingIndex;

                if (available == 0)
                {
                    pendingIndex = 0;
                    pendingText.Length = 0;

                    // qsarn returns 0 when the channel closed (then channel becomes null and the
                    // loop exits) or when only part of a multibyte char arrived.
                    while (qsarn(pendingText) == 0)
                    {
                        if (channel != null)
                        {
                            // Only part of a character arrived so far; receive more.
                            continue;
                        }

                        character = default;
                        remaining = 0;

                        return false;
                    }
                }
                else if (available < 32 && channel != null &&
                    channel.Poll(0) == PollResult.DataAvailable)
                {
                    // Drops consumed chars so the builder does not grow without bound.
                    pendingText.Remove(0, pendingIndex);

                    pendingIndex = 0;
                    // Saved because, if the receive finds the channel closed, jxhjv empties
                    // pendingText; the saved text is restored so those unread chars are still
                    // served.
                    var pending = pendingText.ToString();
                    qsarn(pendingText);

                    if (pendingText.Length == 0)
                    {
                        pendingText.Append(pending);
                    }
                }

                character = pendingText[pendingIndex];
                pendingIndex += 1;

                // For example, with "abc" queued and pendingIndex 0, this call returns 'a' with
                // remaining 2.
                remaining = pendingText.Length - pendingIndex;
            }

            return true;
        }

        /// <summary>
        /// Appends decoded chars to output and returns how many were appended; 0 means no channel,
        /// a closed channel, or an incomplete sequence that is waiting for more bytes.
        /// </summary>
        public int qsarn(StringBuilder output)
        {
            lock (syncRoot)
            {
                switch (hasPutBack)
                {
                    case true:
                        {
                            // Put-back bytes are already in receiveBuffer, so no receive happens
                            // this time.
                            hasPutBack = false;
                            break;
                        }

                    default:
                        {
                            switch (channel == null)
                            {
                                case true:
                                    return 0;

                                default:
                                    break;
                            }

                            // Appends after any bytes kept from a split sequence, so that sequence
                            // is completed in place.
                            var received = channel.Receive(receiveBuffer, bufferedBytes, receiveBuffer.Length - bufferedBytes);

                            if (received == 0)
                            {
                                // Zero bytes from Receive means the channel ended; it is closed
                                // and all state cleared.
                                jxhjv(true);
                                return 0;
                            }

                            bufferedBytes += received;
                            break;
                        }
                }

                var charCount = 0;

                for (var index = 0; index < bufferedBytes;)
                    switch (decodingMode)
                    {
                        default:
                        {
                            // Table lookup: each byte maps to one char through charBuffer.
                            output.Append(charBuffer[receiveBuffer[index]]);
                            charCount += 1;
                            index += 1;

                            break;
                        }

                        case btphu.zerdq:
                        {
                            // At most 256 bytes per step, so the decoded chars fit in charBuffer.
                            var byteCount = Math.Min(bufferedBytes - index, charBuffer.Length);

                            // flush is false, so the decoder keeps a trailing partial sequence and
                            // finishes it on the next call.
                            var decoded = decoder.GetChars(receiveBuffer, index, byteCount, charBuffer, 0, false);

                            output.Append(charBuffer, 0, decoded);

                            charCount += decoded;
                            index += byteCount;

                            break;
                        }

                        case btphu.ozpbl:
                        {
                            // UTF-8 lead-byte parsing done by hand: bytes below 0x80 are single
                            // chars, and the masks find the sequence length.
                            var lead = receiveBuffer[index];

                            switch (lead < 0x80)
                            {
                                case true:
                                    {
                                        output.Append((char)lead);
                                        charCount += 1;
                                        index += 1;

                                        break;
                                    }

                                default:
                                    {
                                        int sequenceLength;

                                        // For example, 0xE2 & 0xF0 equals 0xE0, giving a 3-byte
                                        // sequence.
                                        if ((lead & 0xE0) == 0xC0) sequenceLength = 2;
                                        else if ((lead & 0xF0) == 0xE0) sequenceLength = 3;
                                        else if ((lead & 0xF8) == 0xF0) sequenceLength = 4;
                                        else
                                        {
                                            // A continuation byte or 0xF8 and above cannot start a
                                            // sequence, so it becomes U+FFFD and is skipped on its
                                            // own.
                                            output.Append((char)0xFFFD);
                                            charCount += 1;
                                            index += 1;

                                            break;
                                        }

                                        // For example, with bufferedBytes 5, index 3 and a 3-byte
                                        // lead, 3+3-1 is 5, so the last byte has not arrived. The
                                        // 2 leftover bytes move to the front and wait for the next
                                        // receive.
                                        if (index + sequenceLength - 1 >= bufferedBytes)
                                        {
                                            var leftover = bufferedBytes - index;

                                            Array.Copy(receiveBuffer, index, receiveBuffer, 0, leftover);
                                            bufferedBytes = leftover;

                                            return charCount;
                                        }

                                        // A 4-byte sequence decodes to a surrogate pair of 2
                                        // chars; charBuffer easily holds it.
                                        var decoded = encoding.GetChars(receiveBuffer, index, sequenceLength, charBuffer, 0);

                                        output.Append(charBuffer, 0, decoded);

                                        charCount += decoded;
                                        index += sequenceLength;

                                        break;
                                    }
                            }

                            break;
                        }
                    }

                // All bytes were consumed; the zerdq decoder keeps any partial sequence
                // internally.
                bufferedBytes = 0;

                return charCount;
            }
        }

        /// <summary>
        /// Raw receive that bypasses decoding; it is allowed only when no decoded text or buffered
        /// bytes remain, otherwise they would be skipped.
        /// </summary>
        int lzqgp.wpqqw(byte[] buffer, int offset, int count)
        {
            lock (syncRoot)
            {
                if (((lzqgp)this).lcjnc > 0) throw new InvalidOperationException("Receive method called in invalid state of the channel.");
                if (channel == null) return 0;

                var received = channel.Receive(buffer, offset, count);
                if (received == 0) jxhjv(true);

                return received;
            }
        }

        /// <summary>
        /// Returns raw bytes so the next qsarn decodes them as if just received. Because lcjnc must
        /// be zero, bufferedBytes is 0 here and the copy lands at the start of the buffer.
        /// </summary>
        void lzqgp.fckmh(byte[] buffer, int offset, int count)
        {
            lock (syncRoot)
            {
                if (((lzqgp)this).lcjnc > 0) throw new InvalidOperationException("PutBack method called in invalid state of the channel.");
                if (channel == null) return;

                // The put-back data may not exceed the 32768-byte receive buffer.
                if (bufferedBytes + count > receiveBuffer.Length) throw new InvalidOperationException("Not enough space in buffer.");
                Array.Copy(buffer, offset, receiveBuffer, bufferedBytes, count);
                bufferedBytes += count;

                hasPutBack = true;
            }
        }

        /// <summary>
        /// Encodes text with the options' encoding and sends it; it relies on zpebi having set
        /// options. The channel is read once into a local so a concurrent jxhjv cannot null it
        /// between check and use.
        /// </summary>
        public void iubyz(string data)
        {
            if (data == null) throw new ArgumentNullException("data");

            var current = channel;
            if (current == null) return;

            lock (sendBuffer)
            {
                switch (options.FunctionKeysMode)
                {
                    case FunctionKeysMode.Pick:
                    {
                        sendBuffer.SetLength(0);

                        // Sized to hold the encoding of one char or one surrogate pair.
                        var bytes = new byte[options.Encoding.GetMaxByteCount(2)];

                        for (var index = 0; index < data.Length; index++)
                        {
                            // In Pick mode, chars U+E000 to U+E0FF are sent as the single raw byte
                            // in their low 8 bits. For example, U+E01B is sent as 0x1B. Other
                            // chars, or surrogate pairs, go through the encoding one at a time.
                            if (data[index] >= 0xE000 &&
                                data[index] <= 0xE0ff) sendBuffer.WriteByte((byte)(data[index] & 0xff));
                            else
                            {
                                var count = char.IsSurrogatePair(data, index) ? 2 : 1;
                                var byteCount = options.Encoding.GetBytes(data, index, count, bytes, 0);
                                sendBuffer.Write(bytes, 0, byteCount);
                                // Skips the low surrogate already encoded together with its high
                                // surrogate.
                                index += count - 1;
                            }
                        }

                        // GetBuffer exposes the stream's backing array without copying; only the
                        // first Length bytes are sent.
                        current.Send(sendBuffer.GetBuffer(), 0, (int)sendBuffer.Length);
                        break;
                    }

                    default:
                    {
                        var encoded = options.Encoding.GetBytes(data);
                        current.Send(encoded, 0, encoded.Length);
                        break;
                    }
                }
            }
        }

        public void myjwn(byte[] data)
        {
            if (data == null) throw new ArgumentNullException("data");

            var current = channel;
            if (current == null) return;

            lock (sendBuffer) current.Send(data, 0, data.Length);
        }

        public void dzrct(byte[] data, int offset, int count)
        {
            if (data == null) throw new ArgumentNullException("data");

            var current = channel;
            if (current == null) return;

            lock (sendBuffer) current.Send(data, offset, count);
        }

        void kipjv.rspmw(string data)
        {
            // Empty text is not sent at all.
            if (data == null || data.Length == 0) return;

            iubyz(data);
        }

        void kipjv.jgbzo(byte[] data, int offset, int count)
        {
            // A zero count returns before dzrct, so a null array with count 0 raises no exception.
            switch (count == 0)
            {
                case true:
                    {
                        return;
                    }

                default:
                    {
                        dzrct(data, offset, count);
                        break;
                    }
            }
        }

        void lzqgp.djzjp()
        {
            jxhjv(true);
        }

        /// <summary>
        /// Tears down the channel: close true closes it and, for RemoteExecute channels, keeps its
        /// exit code; false only disposes it. Either way all pending input is discarded and the
        /// channel reference cleared.
        /// </summary>
        public void jxhjv(bool close)
        {
            lock (syncRoot)
            {
                if (channel == null) return;

                switch (close)
                {
                    case true:
                    {
                        channel.Close();
                        if ((channel.Options & ShellChannelOptions.RemoteExecute) != 0) exitCode = channel.ExitCode;

                        break;
                    }

                    default:
                    {
                        channel.Dispose();

                        break;
                    }
                }

                bufferedBytes = 0;

                pendingText.Length = 0;
                pendingIndex = 0;

                channel = null;
            }
        }

        /// <summary>
        /// Logs through the channel; with no channel the message is dropped.
        /// </summary>
        public void coeje(LogLevel level, string message, params object[] args)
        {
            channel?.mvmcf(level, message, args);
        }

        public void dkrcd(int width, int height)
        {
            var current = channel;
            if (current == null) return;

            lock (sendBuffer) current.SetTerminalSize(width, height);
        }

        public void erbsp(int duration)
        {
            var current = channel;
            if (current == null) return;

            lock (sendBuffer) current.SendBreak(duration);
        }

        public void cmizo()
        {
            var current = channel;
            if (current == null) return;

            lock (sendBuffer) current.KeepAlive();
        }

        public int? mpfou => exitCode;

        /// <summary>
        /// Returns the recorded exit code, or defaultValue when none was recorded.
        /// </summary>
        public int xxpxm(int defaultValue)
        {
            switch (exitCode.HasValue)
            {
                case true:
                    {
                        return exitCode.Value;
                    }

                default:
                    {
                        return defaultValue;
                    }
            }
        }

        public bool dfijy
        {
            // With no channel the getter returns false and the setter does nothing.
            get => channel?.TreatExtendedDataAsNormal ?? false;
            set
            {
                var current = channel;
                if (current == null) return;

                current.TreatExtendedDataAsNormal = value;
            }
        }
    }
}
