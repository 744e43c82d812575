/*
 * Wraps a shell channel as the terminal's data pipe. Incoming bytes are decoded into a character
 * queue that ReadChar consumes one at a time, and outgoing strings are encoded with the configured
 * encoding and sent. Receive keeps the bytes of an incomplete UTF-8 sequence for its next call,
 * and ReadChar loops on it until characters arrive or the channel closes. Receive-side state is
 * guarded by _sync, and each send locks _sendBuffer. Close clears all queued data and drops the
 * channel, keeping the exit code of remote-execute channels.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Rebex.TerminalEmulation
{
    class Channel : IDataSender, IDataReceiver
    {
        private readonly object _sync;

        /// <summary>
        /// Raw receive buffer; the first _bufferCount bytes are leftovers of a split UTF-8 sequence
        /// that the next Receive decodes first.
        /// </summary>
        private readonly byte[] _buffer;
        /// <summary>
        /// Byte-to-char lookup table in the single-byte mode, filled by GetEncodingType; in the
        /// other modes it is the scratch output of each decode call.
        /// </summary>
        private readonly char[] _byteToChar;
        private int _bufferCount;

        private readonly MemoryStream _sendBuffer;

        /// <summary>
        /// Decoded characters waiting for ReadChar; those before _receivedDataOffset are already
        /// consumed and are removed only when the queue is refilled.
        /// </summary>
        private readonly StringBuilder _receivedData;
        private int _receivedDataOffset;

        private ShellChannel _channel;
        private TerminalOptions _options;

        private EncodingType _encodingType;
        private Encoding _encoding;
        private Decoder _decoder;

        /// <summary>
        /// Null until a remote-execute channel is closed; SetChannel clears it again.
        /// </summary>
        private int? _exitCode;

        public bool IsBound
        {
            get { return _channel != null; }
        }

        public int ReadDataOffset
        {
            get { return _receivedDataOffset; }
        }

        public int DataLength
        {
            get { return _receivedData.Length; }
        }

        public ShellChannel Inner
        {
            get { return _channel; }
        }

        public bool IsConnected
        {
            get
            {
                // Read once into a local so the null check and the Connected call use the same
                // reference even if Close runs at the same time.
                ShellChannel channel = _channel;
                return (channel != null && channel.Connected);
            }
        }

        public Channel()
        {
            _sync = new object();

            _buffer = new byte[32 * 1024];
            _byteToChar = new char[256];
            _sendBuffer = new MemoryStream(4);

            _receivedData = new StringBuilder();

            ((IDataReceiver)this).UpdateEncoding();
        }

        public void SetChannel(ShellChannel channel)
        {
            lock (_sync)
            {
                _bufferCount = 0;

                _receivedData.Length = 0;
                _receivedDataOffset = 0;

                _channel = channel;
                _exitCode = null;
            }
        }

        public TerminalOptions Options
        {
            get { return _options; }
        }

        public void SetOptions(TerminalOptions options)
        {
            _options = options;
            ((IDataReceiver)this).UpdateEncoding();
        }

        /// <summary>
        /// Polls if there is a data to read or to accept.
        /// </summary>
        /// <param name="microSeconds"></param>
        /// <returns><c>0</c> = timeout
        /// <c>1</c> = read/accept/etc
        /// <c>-1</c> error occured
        /// </returns>
        public int Poll(int microSeconds)
        {
            lock (_sync)
            {
                if (_channel == null)
                    return -1;

                // Any result other than no-data or data-available closes the channel, so later
                // calls return -1 at once.
                switch (_channel.Poll(microSeconds))
                {
                    case PollResult.NoData:
                        return 0;
                    case PollResult.DataAvailable:
                        return 1;
                    default:
                        Close();
                        return -1;
                }
            }
        }

        bool IDataReceiver.IsConnected
        {
            get
            {
                lock (_sync)
                {
                    // Unread queued characters count as connected, so the reader drains them even
                    // after the channel has closed.
                    if (_receivedData.Length > _receivedDataOffset)
                        return true;

                    return IsConnected;
                }
            }
        }

        int IDataReceiver.Poll(int microSeconds)
        {
            lock (_sync)
            {
                if (_receivedData.Length > _receivedDataOffset)
                    return 1;

                return Poll(microSeconds);
            }
        }


        public int TerminalWidth
        {
            get
            {
                ShellChannel channel = _channel;
                return (channel != null) ? channel.TerminalWidth : 0;
            }
        }

        public int TerminalHeight
        {
            get
            {
                ShellChannel channel = _channel;
                return (channel != null) ? channel.TerminalHeight : 0;
            }
        }

        Encoding IDataReceiver.Encoding
        {
            get { return _encoding; }
        }

        bool IDataReceiver.UpdateEncoding()
        {
            // Without options the receiver decodes ASCII.
            Encoding enc = (_options != null) ? _options.Encoding : EncodingTools.ASCII;

            // Returns true only when the encoding object changes, which replaces the decoder and
            // rebuilds the table and mode.
            if (_encoding == enc)
                return false;

            _encoding = enc;
            _decoder = _encoding.GetDecoder();
            _encodingType = EncodingUtil.GetEncodingType(_encoding, _byteToChar);

            return true;
        }

        /// <summary>
        /// Returns false only when the queue is empty and the channel is closed. When fewer than
        /// 32 characters remain and more data waits, the consumed prefix is dropped and the queue
        /// is topped up.
        /// </summary>
        bool IDataReceiver.ReadChar(out char c, out int available)
        {
            lock (_sync)
            {
                int avail = _receivedData.Length - _receivedDataOffset;
                if (avail == 0)
                {
                    _receivedDataOffset = 0;
                    _receivedData.Length = 0;

                    // Receive returns 0 both for a split UTF-8 sequence on an open channel and at
                    // end of stream, where it closes the channel and nulls _channel; only the
                    // second, or an unbound channel, ends the loop with false.
                    while (Receive(_receivedData) == 0)
                    {
                        if (_channel != null)
                        {
                            // Only part of a character arrived so far; receive more.
                            continue;
                        }
                        c = '\0';
                        available = 0;
                        return false;
                    }
                }
                else if (avail < 32 && _channel != null
                    && _channel.Poll(0) == PollResult.DataAvailable)
                {
                    // Compacts the queue so only unread characters remain before it is topped up.
                    _receivedData.Remove(0, _receivedDataOffset);
                    _receivedDataOffset = 0;
                    string pending = _receivedData.ToString();
                    Receive(_receivedData);
                    // At end of stream Receive calls Close, which empties the queue, so the saved
                    // unread characters are put back. Example: 5 unread characters and EOF leave
                    // length 0, and the 5 are appended again.
                    if (_receivedData.Length == 0)
                        _receivedData.Append(pending);
                }

                c = _receivedData[_receivedDataOffset];
                _receivedDataOffset++;

                available = _receivedData.Length - _receivedDataOffset;
                return true;
            }
        }

        void IDataReceiver.UnReadChar()
        {
            // Steps back over the last character from ReadChar so it is returned again; only
            // meaningful directly after a successful read.
            _receivedDataOffset--;
        }

        public int Receive(StringBuilder received)
        {
            lock (_sync)
            {
                if (_channel == null)
                    return 0;

                // New bytes land after any leftover partial sequence so it is completed in order.
                int recvCount = _channel.Receive(_buffer, _bufferCount, _buffer.Length - _bufferCount);
                if (recvCount == 0)
                {
                    // A zero-byte read means end of stream.
                    Close();
                    return 0; // EOF
                }

                _bufferCount += recvCount;

                int charsReceived = 0;

                for (int startOffset = 0; startOffset < _bufferCount; )
                {
                    char c;

                    switch (_encodingType)
                    {
                        case EncodingType.Other:
                            // Other encodings go through the stateful decoder in chunks of at most
                            // 256 bytes with flushing off, so the decoder itself holds split
                            // sequences and _bufferCount can be reset at the end.
                            int n = Math.Min(_bufferCount - startOffset, _byteToChar.Length);
                            recvCount = _decoder.GetChars(_buffer, startOffset, n, _byteToChar, 0, false);
                            received.Append(_byteToChar, 0, recvCount);
                            charsReceived += recvCount;
                            startOffset += n;
                            continue;

                        case EncodingType.UTF8:
                            recvCount = _buffer[startOffset];
                            if (recvCount < 0x80)
                            {
                                c = unchecked((char)recvCount);
                                startOffset++;
                                break;
                            }

                            // The lead byte's high bits give the sequence length: 110xxxxx is two
                            // bytes, 1110xxxx three, 11110xxx four; a continuation byte or an
                            // invalid lead becomes U+FFFD, and one byte is skipped.
                            if ((recvCount & 0xe0) == 0xc0)
                                recvCount = 2;
                            else if ((recvCount & 0xf0) == 0xe0)
                                recvCount = 3;
                            else if ((recvCount & 0xf8) == 0xf0)
                                recvCount = 4;
                            else
                            {
                                c = '\uFFFD'; // invalid
                                startOffset++;
                                break;
                            }

                            // Incomplete sequence: the remaining bytes move to the front and the
                            // count decoded so far is returned. Example: 10 bytes with a
                            // three-byte lead at offset 8 give 8 + 3 - 1 = 10 >= 10, so 2 bytes
                            // are kept and the next read appends after them.
                            if (startOffset + recvCount - 1 >= _bufferCount)
                            {
                                int pendingCount = _bufferCount - startOffset;
                                Array.Copy(_buffer, startOffset, _buffer, 0, pendingCount);
                                _bufferCount = pendingCount;
                                return charsReceived;
                            }

                            // A four-byte sequence decodes to a surrogate pair, so charCount can
                            // be 2.
                            int charCount = _encoding.GetChars(_buffer, startOffset, recvCount, _byteToChar, 0);
                            received.Append(_byteToChar, 0, charCount);
                            charsReceived += charCount;
                            startOffset += recvCount;

                            continue;

                        default: // EncodingType.LatinOrderedSubset
                            // Single-byte mode: each byte indexes the table directly.
                            c = _byteToChar[_buffer[startOffset]];
                            startOffset++;
                            break;
                    }

                    received.Append(c);
                    charsReceived++;
                }

                // Every byte was consumed, so none carry over.
                _bufferCount = 0;
                return charsReceived;
            }
        }

        /// <summary>
        /// Translates a data to a byte array acording to the TermianlOptions.EncodingType
        /// and sends them to the server.
        /// </summary>
        /// <param name="data">Data to send.</param>
        public void Send(string data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            // Data is dropped without error when no channel is bound.
            ShellChannel channel = _channel;
            if (channel == null)
                return;

            // _sendBuffer doubles as the send lock, so concurrent senders cannot interleave bytes
            // on the channel, and it also guards the shared stream in Pick mode.
            lock (_sendBuffer)
            {
                // In Pick mode characters U+E000 to U+E0FF carry special keys and are sent as
                // their low byte raw; everything else is encoded one character (or surrogate pair)
                // at a time.
                if (_options.FunctionKeysMode == FunctionKeysMode.Pick)
                {
                    _sendBuffer.SetLength(0);

                    // Sized to hold the encoding of one char or one surrogate pair.
                    byte[] b = new byte[_options.Encoding.GetMaxByteCount(2)];
                    for (int i = 0; i < data.Length; i++)
                    {
                        // Example: U+E041 is sent as the single byte 0x41, bypassing the encoding.
                        if (data[i] >= 0xE000 && data[i] <= 0xE0ff) // special keys
                        {
                            _sendBuffer.WriteByte((byte)(data[i] & 0xff));
                        }
                        else
                        {
                            int chars = char.IsSurrogatePair(data, i) ? 2 : 1;
                            int n = _options.Encoding.GetBytes(data, i, chars, b, 0);
                            _sendBuffer.Write(b, 0, n);
                            i += chars - 1;
                        }
                    }

                    // GetBuffer exposes the stream's whole backing array, so the stream length
                    // bounds the send.
                    channel.Send(_sendBuffer.GetBuffer(), 0, (int)_sendBuffer.Length);
                    return;
                }

                // Outside Pick mode the whole string is encoded in one call.
                byte[] buffer = _options.Encoding.GetBytes(data);
                channel.Send(buffer, 0, buffer.Length);
            }
        }

        /// <summary>
        /// Sends data to the server.
        /// </summary>
        /// <param name="charData">Data to send.</param>
        public void SendCharArray(char[] charData)
        {
            if (charData.Length == 0)
                return;
            // Always ASCII, whatever encoding is configured.
            byte[] abControlCode = Encoding.ASCII.GetBytes(charData);
            Send(abControlCode, 0, abControlCode.Length);
        }

        /// <summary>
        /// Sends data to the server.
        /// </summary>
        /// <param name="byteData">Data to send.</param>
        public void SendByteArray(byte[] byteData, int iDataLenght)
        {
            // Only a zero length is filtered out; the array is passed on as given.
            if (iDataLenght == 0)
                return;
            Send(byteData, 0, iDataLenght);
        }

        public void Send(byte[] data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            ShellChannel channel = _channel;
            if (channel == null)
                return;

            lock (_sendBuffer)
            {
                channel.Send(data, 0, data.Length);
            }
        }

        public void Send(byte[] data, int offset, int count)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            ShellChannel channel = _channel;
            if (channel == null)
                return;

            lock (_sendBuffer)
            {
                channel.Send(data, offset, count);
            }
        }

        void IDataSender.Send(string data)
        {
            // Unlike the public overload, null or empty strings are ignored instead of throwing.
            if (data == null || data.Length == 0)
                return;

            Send(data);
        }

        void IDataSender.Send(byte[] buffer, int offset, int count)
        {
            if (count == 0)
                return;

            Send(buffer, offset, count);
        }

        public void Close()
        {
            lock (_sync)
            {
                if (_channel == null)
                    return;

                _channel.Close();
                // The exit code is read after closing and only for remote-execute channels; other
                // channels leave it null.
                if ((_channel.Options & ShellChannelOptions.RemoteExecute) != 0)
                    _exitCode = _channel.ExitCode;

                // Discards leftover bytes and queued characters, so nothing from this channel
                // reaches a channel bound later.
                _bufferCount = 0;

                _receivedData.Length = 0;
                _receivedDataOffset = 0;

                _channel = null;
            }
        }

        public void SetTerminalSize(int width, int height)
        {
            ShellChannel channel = _channel;
            if (channel != null)
            {
                // Size changes and breaks take the send lock too, which keeps them ordered with
                // data sends.
                lock (_sendBuffer)
                {
                    channel.SetTerminalSize(width, height);
                }
            }
        }

        public void SendBreak(int breakLength)
        {
            ShellChannel channel = _channel;
            if (channel != null)
            {
                lock (_sendBuffer)
                {
                    channel.SendBreak(breakLength);
                }
            }
        }

        /// <summary>
        /// Writes a message to the bound channel's log.
        /// </summary>
        public void Log(LogLevel level, string format, params object[] args)
        {
            ShellChannel channel = _channel;
            if (channel != null)
                channel.Log(level, format, args);
        }

        public int? ExitCode
        {
            get { return _exitCode; }
        }

        public int GetExitCode(int exitCode)
        {
            // Returns the supplied fallback when no exit code was recorded.
            return (_exitCode != null) ? _exitCode.Value : exitCode;
        }

        public bool TreatExtendedDataAsNormal
        {
            get
            {
                ShellChannel channel = _channel;
                // Reports false while unbound, and the setter has no effect then, so it must be
                // set after SetChannel.
                return (channel != null) ? channel.TreatExtendedDataAsNormal : false;
            }
            set
            {
                ShellChannel channel = _channel;
                if (channel != null)
                    channel.TreatExtendedDataAsNormal = value;
            }
        }
    }
}
