/*
 * Connects a ShellChannel to terminal-side interfaces. Incoming bytes are gathered in a fixed
 * receive buffer, decoded into a text buffer with the encoding taken from the terminal options,
 * and handed out one character at a time; strings and raw bytes go out the other way. One lock
 * object guards the receive buffer, the decoded text and the channel field, while sends, resizes,
 * breaks and keep-alives lock on the send stream instead. Reads flow from ktrzy to ejfec to
 * ShellChannel.Receive. The raw receive path fxxfw and the put-back path cvusi are refused while
 * decoded text or raw bytes are still pending. Closing through txvyr clears every buffer, keeps
 * the exit code of a remote-execute channel, and nulls the channel, so members that check for a
 * channel then act as disconnected.
 */
namespace sprjw
{
    using System;
    using System.IO;
    using System.Text;

    using Rebex;
    using Rebex.TerminalEmulation;

    internal class dquvx : zajka, gdovc, avfuu, aslci
    {
        /// <summary>
        /// Guards receive state, decoded text and channel replacement. Sends lock on sendStream
        /// instead, so a send is not held up by a reader blocked in Poll or Receive under this
        /// lock.
        /// </summary>
        private readonly object syncRoot;
        /// <summary>
        /// Bytes not yet decoded sit at the start of this buffer, and receivedLength counts them.
        /// They are the tail of a split UTF-8 sequence or put-back data.
        /// </summary>
        private readonly byte[] receiveBuffer;
        /// <summary>
        /// Scratch output for decoding. In the default decoding mode it is also read as a 256-entry
        /// table indexed by byte value.
        /// </summary>
        private readonly char[] charBuffer;
        private int receivedLength;
        /// <summary>
        /// Set by cvusi so that the next ejfec decodes the bytes already in receiveBuffer instead
        /// of calling Receive.
        /// </summary>
        private bool hasPutBackData;
        private readonly System.IO.MemoryStream sendStream;
        private readonly System.Text.StringBuilder textBuffer;
        /// <summary>
        /// Index of the next unread character in textBuffer. The unread count is textBuffer.Length
        /// minus this.
        /// </summary>
        private int textPosition;
        private ShellChannel channel;
        private TerminalOptions options;
        private dwenf decodingMode;
        private System.Text.Encoding encoding;
        private System.Text.Decoder decoder;
        /// <summary>
        /// Filled only on a graceful close of a remote-execute channel, and reset to null by qxdve.
        /// </summary>
        private Nullable<int> exitCode;

        /// <summary>
        /// Options are still null here, so the closing zgtyy call selects EncodingTools.ASCII and
        /// builds the decoder and decoding mode; reading works before ualje is ever called.
        /// </summary>
        public dquvx()
        {
            this.syncRoot = new object();
            this.receiveBuffer = new byte[32768];
            this.charBuffer = new char[256];
            this.sendStream = new MemoryStream(4);
            this.textBuffer = new System.Text.StringBuilder();
            ((gdovc)this).zgtyy();
        }

        public bool bswog
        {
            get
            {
                // The field is read once into a local so that a txvyr on another thread cannot
                // null it between the check and the use.
                ShellChannel current = this.channel;
                if (null != current)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Replaces the channel without closing the previous one, and drops any unread bytes,
        /// decoded text and stored exit code under the lock.
        /// </summary>
        public void qxdve(ShellChannel newChannel)
        {
            lock (this.syncRoot)
            {
                this.receivedLength = 0;
                this.textBuffer.Length = 0;
                this.textPosition = 0;
                this.channel = newChannel;
                this.exitCode = null;
            }
        }

        public ShellChannel bukjb
        {
            get
            {
                return this.channel;
            }
        }

        public bool uxdvz
        {
            get
            {
                ShellChannel current = this.channel;
                if ((null != current) && current.Connected == true)
                    return true;

                return false;
            }
        }

        bool avfuu.wkrku
        {
            get
            {
                ShellChannel current = this.channel;
                if (null == current)
                    return false;

                return current.reghj;
            }

            set
            {
                ShellChannel current = this.channel;
                if (null == current)
                    return;

                current.reghj = value;
            }
        }

        bool aslci.fjony
        {
            get
            {
                ShellChannel current = this.channel;
                if (null == current)
                    return false;

                return current.pqidk;
            }

            set
            {
                ShellChannel current = this.channel;
                if (null == current)
                    return;

                current.pqidk = value;
            }
        }

        public TerminalOptions afwpt
        {
            get
            {
                return this.options;
            }
        }

        /// <summary>
        /// zgtyy compares encoding references. A new options object with the same Encoding instance
        /// keeps the current decoder and any partial-character state inside it.
        /// </summary>
        public void ualje(TerminalOptions newOptions)
        {
            this.options = newOptions;
            ((gdovc)this).zgtyy();
        }

        int gdovc.bfcxi
        {
            get
            {
                // Counts unread decoded characters plus one if raw bytes are pending. For example,
                // Length 10, position 7 and receivedLength 2 give 3 + 1 = 4. Any nonzero value
                // makes fxxfw and cvusi throw.
                return this.textBuffer.Length - this.textPosition + ((0 != this.receivedLength) ? 1 : 0);
            }
        }
        
        public qiiur hncfz
        {
            get
            {
                ShellChannel current = this.channel;
                if (null != current)
                    return current.cwevp;

                return qiiur.ayfwt;
            }
        }
        
        /// <summary>
        /// Returns -1 with no channel, 0 when nothing arrives within the timeout, and 1 when data
        /// is available. Any other poll result closes the channel gracefully and returns -1.
        /// </summary>
        public int szrqa(int timeout)
        {
            lock (this.syncRoot)
            {
                if (null == this.channel)
                    return -1;

                PollResult result = this.channel.Poll(timeout);
                if (result == PollResult.NoData)
                    return 0;

                if (result == PollResult.DataAvailable)
                    return 1;

                this.txvyr(true);
                return -1;
            }
        }

        bool gdovc.qsieg
        {
            get
            {
                lock (this.syncRoot)
                {
                    // Put-back bytes are decoded first so they count as available text.
                    if (this.hasPutBackData)
                        this.ejfec(this.textBuffer);

                    if (this.textBuffer.Length > this.textPosition)
                        return true;

                    return this.uxdvz;
                }
            }
        }

        /// <summary>
        /// Returns 1 at once when decoded text is unread; otherwise waits on the channel through
        /// szrqa, holding syncRoot meanwhile.
        /// </summary>
        int gdovc.ayfce(int timeout)
        {
            lock (this.syncRoot)
            {
                if (this.hasPutBackData)
                    this.ejfec(this.textBuffer);

                if (this.textBuffer.Length > this.textPosition)
                    return 1;

                return this.szrqa(timeout);
            }
        }

        public int gpukd
        {
            get
            {
                ShellChannel current = this.channel;
                if (null != current)
                    return current.TerminalWidth;

                return 0;
            }
        }

        public int dzvtc
        {
            get
            {
                ShellChannel current = this.channel;
                if (null != current)
                    return current.TerminalHeight;

                return 0;
            }
        }

        System.Text.Encoding gdovc.tcluc
        {
            get
            {
                return this.encoding;
            }
        }

        /// <summary>
        /// Falls back to EncodingTools.ASCII when no options are set. It returns false, changing
        /// nothing, when the reference is unchanged; otherwise it makes a fresh decoder and asks
        /// EncodingTools.oprrg for the decoding mode, which receives charBuffer.
        /// </summary>
        bool gdovc.zgtyy()
        {
            System.Text.Encoding newEncoding = (null != this.options) ? this.options.Encoding : EncodingTools.ASCII;
            if (this.encoding == newEncoding)
                return false;

            this.encoding = newEncoding;
            this.decoder = this.encoding.GetDecoder();
            this.decodingMode = EncodingTools.oprrg(this.encoding, this.charBuffer);
            return true;
        }

        /// <summary>
        /// Returns the next character and how many remain unread after it. It returns false only
        /// when nothing could be decoded and the channel is gone.
        /// </summary>
        bool gdovc.ktrzy(out char ch, out int remaining)
        {
            lock (this.syncRoot)
            {
                int available = this.textBuffer.Length - this.textPosition;
                if (0 == available)
                {
                    // With nothing unread, the buffer is reset before refilling; while the channel
                    // is open, a return of 0 (part of a character) means receive again.
                    this.textPosition = 0;
                    this.textBuffer.Length = 0;
                    while (0 == this.ejfec(this.textBuffer))
                    {
                        if (null != this.channel)
                        {
                            // Only part of a character arrived so far; receive more.
                            continue;
                        }
                        // Reached once ejfec has left the channel null, for example after Receive
                        // returned 0 and closed it.
                        ch = '\0';
                        remaining = 0;
                        return false;
                    }
                }
                else
                if (available < 32)
                {
                    // With fewer than 32 characters left and more data already waiting, consumed
                    // text is dropped and new text is appended without blocking. For example,
                    // "abcdef" at position 4 becomes "ef" at position 0 before decoding.
                    if (null != this.channel && PollResult.DataAvailable == this.channel.Poll(0))
                    {
                        this.textBuffer.Remove(0, this.textPosition);
                        this.textPosition = 0;
                        // If Receive returns 0 here, txvyr empties textBuffer. The saved copy
                        // restores the unread characters so that the read below still has one to
                        // return.
                        string pending = this.textBuffer.ToString();
                        this.ejfec(this.textBuffer);
                        if (0 == this.textBuffer.Length)
                            this.textBuffer.Append(pending);
                    }
                }

                ch = this.textBuffer[this.textPosition];
                this.textPosition++;
                remaining = this.textBuffer.Length - this.textPosition;
                return true;
            }
        }

        /// <summary>
        /// Returns the number of characters appended to output. New bytes are received after any
        /// kept bytes unless put-back data is pending, in which case the buffer is decoded as it
        /// stands. A zero-byte receive closes the channel and returns 0.
        /// </summary>
        public int ejfec(StringBuilder output)
        {
            lock (this.syncRoot)
            {
                int received;

                if (false == this.hasPutBackData)
                {
                    ShellChannel current = this.channel;
                    if (null == current)
                        return 0;

                    received = current.Receive(this.receiveBuffer, this.receivedLength, this.receiveBuffer.Length - this.receivedLength);
                    if (0 == received)
                    {
                        this.txvyr(true);
                        return 0;
                    }

                    this.receivedLength += received;
                }
                else
                {
                    this.hasPutBackData = false;
                }

                int decoded = 0;
                int offset = 0;
                while (offset < this.receivedLength)
                {
                    int count;
                    char ch;
                    switch (this.decodingMode)
                    {
                        // Stateful decoder with flush set to false, so a sequence cut at a chunk
                        // end stays inside the decoder and every byte is consumed. For example,
                        // 600 bytes are decoded in chunks of 256, 256 and 88.
                        case dwenf.bopez:
                            count = Math.Min(this.receivedLength - offset, this.charBuffer.Length);
                            received = this.decoder.GetChars(this.receiveBuffer, offset, count, this.charBuffer, 0, false);
                            output.Append(this.charBuffer, 0, received);
                            decoded += received;
                            offset += count;
                            continue;

                        // UTF-8 parsed by hand. Bytes below 128 map directly, and the lead byte
                        // gives the length of longer sequences, which are then decoded whole and
                        // stateless through encoding.GetChars.
                        case dwenf.ayvkk:
                            count = this.receiveBuffer[offset];
                            if (count < 128)
                            {
                                ch = (char)count;
                                offset++;
                                break;
                            }

                            // For example, 0xC3 & 0xE0 is 0xC0, so 2 bytes; 0xE2 & 0xF0 is 0xE0,
                            // so 3 bytes. A continuation byte such as 0x80 matches no pattern and
                            // yields U+FFFD.
                            if ((count & 0xE0) == 0xC0)
                                count = 2;
                            else if ((count & 0xF0) == 0xE0)
                                count = 3;
                            else if ((count & 0xF8) == 0xF0)
                                count = 4;
                            else
                            {
                                ch = '\ufffd';
                                offset++;
                                break;
                            }

                            // For example, with receivedLength 10, offset 8 and count 3, 8 + 2 >=
                            // 10. The 2 bytes move to the front, receivedLength becomes 2, and the
                            // next Receive appends after them.
                            if (offset + count - 1 >= this.receivedLength)
                            {
                                // move unused data to the beginning
                                int temp = this.receivedLength - offset;
                                System.Array.Copy(this.receiveBuffer, offset, this.receiveBuffer, 0, temp);
                                this.receivedLength = temp;
                                return decoded;
                            }

                            received = this.encoding.GetChars(this.receiveBuffer, offset, count, this.charBuffer, 0);
                            output.Append(this.charBuffer, 0, received);

                            decoded += received;
                            offset += count;
                            continue;

                        // One byte per character, looked up in charBuffer by byte value.
                        default:
                            ch = this.charBuffer[(int)this.receiveBuffer[offset]];
                            offset++;
                            break;
                    }
                    
                    output.Append(ch);
                    decoded++;
                }

                // Reached only when every byte was consumed, so nothing is kept for the next call.
                this.receivedLength = 0;
                return decoded;
            }
        }
        
        /// <summary>
        /// Raw receive that bypasses decoding. It refuses to run while decoded text or raw bytes
        /// are pending, so those bytes cannot be skipped or reordered. A zero-byte receive closes
        /// the channel.
        /// </summary>
        int gdovc.fxxfw(byte[] buffer, int offset, int count)
        {
            lock (this.syncRoot)
            {
                if (((gdovc)this).bfcxi > 0)
                    throw new System.InvalidOperationException("Receive method called in invalid state of the channel.");

                ShellChannel current = this.channel;
                if (null == current)
                    return 0;

                int received = current.Receive(buffer, offset, count);
                if (0 == received)
                    this.txvyr(true);

                return received;
            }
        }

        /// <summary>
        /// Since bfcxi counts pending raw bytes, only one put-back can precede decoding. The bytes
        /// therefore land at the start of receiveBuffer, and the next ejfec decodes them.
        /// </summary>
        void gdovc.cvusi(byte[] buffer, int offset, int count)
        {
            lock (this.syncRoot)
            {
                if (((gdovc)this).bfcxi > 0)
                    throw new System.InvalidOperationException("PutBack method called in invalid state of the channel.");

                ShellChannel current = this.channel;
                if (null == current)
                    return;

                // The total may not exceed the 32768-byte receive buffer.
                if (this.receivedLength + count > this.receiveBuffer.Length)
                    throw new System.InvalidOperationException("Not enough space in buffer.");

                Array.Copy(buffer, offset, this.receiveBuffer, this.receivedLength, count);
                this.receivedLength += count;
                this.hasPutBackData = true;
            }
        }
        
        /// <summary>
        /// Options must already be set, since their FunctionKeysMode and Encoding are read here.
        /// </summary>
        public void pxlzr(string data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            ShellChannel current = this.channel;
            if (null == current)
                return;

            System.IO.MemoryStream stream = this.sendStream;
            // Serializes every outgoing operation on the channel and protects the shared send
            // stream used in Pick mode.
            lock (stream)
            {
                if (FunctionKeysMode.Pick == this.options.FunctionKeysMode)
                {
                    this.sendStream.SetLength(0);
                    // Sized to hold the encoding of one char or one surrogate pair.
                    byte[] bytes = new byte[this.options.Encoding.GetMaxByteCount(2)];
                    for (int i = 0; i < data.Length; i++)
                    {
                        // In Pick mode, chars U+E000..U+E0FF carry a single raw byte in their low
                        // 8 bits (U+E01B sends 0x1B) and are not encoded; other chars, or
                        // surrogate pairs, are encoded one at a time into a scratch array.
                        if ((data[i] >= 0xE000) && (data[i] <= 0xE0FF))
                        {
                            this.sendStream.WriteByte((byte)(data[i] & 0xFF));
                        }
                        else
                        {
                            // A surrogate pair is encoded as one unit, and the loop index then
                            // skips its low half.
                            int n = char.IsSurrogatePair(data, i) ? 2 : 1;
                            int length = this.options.Encoding.GetBytes(data, i, n, bytes, 0);
                            this.sendStream.Write(bytes, 0, length);
                            i += n - 1;
                        }
                    }

                    // GetBuffer returns the whole underlying array, which may be longer than the
                    // data, so Length bounds the send.
                    current.Send(this.sendStream.GetBuffer(), 0, (int)this.sendStream.Length);
                    return;
                }

                // Outside Pick mode the whole string is encoded in one call.
                byte[] encoded = this.options.Encoding.GetBytes(data);
                current.Send(encoded, 0, encoded.Length);
            }
        }

        public void gecqm(byte[] data)
        {
            if (data == null) 
                throw new ArgumentNullException("data");
            
            ShellChannel current = this.channel;
            if (null == current)
                return;

            lock (this.sendStream)
            {
                current.Send(data, 0, data.Length);
            }
        }

        public void ojsji(byte[] data, int offset, int count)
        {
            if (data == null) 
                throw new ArgumentNullException("data");

            ShellChannel current = this.channel;
            if (null == current)
                return;

            lock (this.sendStream)
            {
                current.Send(data, offset, count);
            }
        }

        /// <summary>
        /// Null or empty strings are dropped here, so they neither send nor throw.
        /// </summary>
        void zajka.hzgdx(string data)
        {
            if ((null == data) || (0 == data.Length))
                return;

            this.pxlzr(data);
        }

        void zajka.bmzyc(byte[] data, int offset, int count)
        {
            // A zero count returns before the null check in ojsji, even when data is null.
            if (0 == count)
                return;

            this.ojsji(data, offset, count);
        }

        void gdovc.thslb()
        {
            this.txvyr(true);
        }
        
        /// <summary>
        /// A graceful close calls Close and keeps ExitCode when the channel has the RemoteExecute
        /// option; otherwise the channel is disposed. Either way all buffered input is discarded
        /// and the channel becomes null. With no channel it does nothing.
        /// </summary>
        public void txvyr(bool graceful)
        {
            lock (this.syncRoot)
            {
                if (null == this.channel)
                    return;

                if (graceful)
                {
                    this.channel.Close();
                    if (ShellChannelOptions.RemoteExecute == (this.channel.Options & ShellChannelOptions.RemoteExecute))
                        this.exitCode = this.channel.ExitCode;
                }
                else
                {
                    this.channel.Dispose();
                }

                this.receivedLength = 0;
                this.textBuffer.Length = 0;
                this.textPosition = 0;
                this.channel = null;
            }
        }

        /// <summary>
        /// Log messages are dropped when no channel is set.
        /// </summary>
        public void ocuvd(Rebex.LogLevel level, string message, params object[] args)
        {
            ShellChannel current = this.channel;
            if (null != current)
                current.hfdaq(level, message, args);
        }
        
        /// <summary>
        /// Locked on sendStream so a resize is not interleaved with a send; the same holds for
        /// SendBreak and KeepAlive below.
        /// </summary>
        public void fcquq(int width, int height)
        {
            ShellChannel current = this.channel;
            if (null != current)
            {
                lock (this.sendStream)
                {
                    current.SetTerminalSize(width, height);
                }
            }
        }

        public void lmbne(int duration)
        {
            ShellChannel current = this.channel;
            if (null != current)
            {
                lock (this.sendStream)
                {
                    current.SendBreak(duration);
                }
            }
        }
        
        public void amyoc()
        {
            ShellChannel current = this.channel;
            if (null != current)
            {
                lock (this.sendStream)
                {
                    current.KeepAlive();
                }
            }
        }

        public System.Nullable<int> forvp
        {
            get
            {
                return this.exitCode;
            }
        }
        
        /// <summary>
        /// Returns defaultValue until a graceful close of a remote-execute channel has stored an
        /// exit code.
        /// </summary>
        public int tdbhm(int defaultValue)
        {
            if (this.exitCode.HasValue)
                return this.exitCode.Value;

            return defaultValue;
        }
        
        /// <summary>
        /// Passes through to the channel. It reads false and ignores assignments when there is
        /// none.
        /// </summary>
        public bool kcnwo
        {
            get
            {
                ShellChannel current = this.channel;
                if (null == current)
                    return false;

                return current.TreatExtendedDataAsNormal;
            }

            set
            {
                ShellChannel current = this.channel;
                if (null == current)
                    return;

                current.TreatExtendedDataAsNormal = value;
            }
        }
    }
}
