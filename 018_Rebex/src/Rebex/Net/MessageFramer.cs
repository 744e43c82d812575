/*
 * Splits the bytes held in a SyslogBuffer into syslog messages and passes each one to the
 * binding's parser. Read is called again and again on the same instance. On the first call it
 * fixes the framing and the starting state, and that choice lasts for the life of the framer, as
 * does any half-read length prefix. Octet counting gathers a decimal length up to a space and then
 * waits until that many bytes are buffered. Non-transparent framing scans for a one-byte trailer.
 * Every call returns the same Result object, so the caller must use it before calling Read again.
 */
using System;

namespace Rebex.Net;

/// <summary>
/// Splits received stream data into syslog messages using octet-counting or non-transparent framing.
/// </summary>
internal class MessageFramer
{
    /// <summary>
    /// Trailer used when the binding does not specify one.
    /// </summary>
    private static readonly byte[] DefaultTrailer = { 0xA };

    /// <summary>
    /// The one Result instance that every Read call returns. Its fields are overwritten in place,
    /// and the EmbeddedBuffer fields keep their earlier values on calls that don't set them.
    /// </summary>
    private readonly Result _result;

    private readonly SyslogBinding _binding;

    /// <summary>
    /// Undefined only before the first Read. After that it moves between ReadingLength and
    /// ReadingMessage and never goes back to Undefined.
    /// </summary>
    private State _state;

    private SyslogFraming _framing;

    private byte[] _trailer;

    /// <summary>
    /// Length prefix built up digit by digit. It survives across Read calls, so a prefix split
    /// between two receives, such as '12' and then '3 ', still gives 123. It is reset to zero after
    /// each message.
    /// </summary>
    private int _messageLength;

    public MessageFramer(SyslogBinding binding)
    {
        _binding = binding;
        _result = new Result();
    }

    /// <summary>
    /// Result of parsing harvested data.
    /// </summary>
    public enum FramerResult
    {
        /// <summary>
        /// More data are needed to continue parsing.
        /// </summary>
        NotEnoughData = 0,

        /// <summary>
        /// Message has been read and parsed.
        /// </summary>
        MessageRead = 1,

        /// <summary>
        /// Message has been read but could not be parsed; its raw data are available.
        /// </summary>
        UnparsedMessage = 2,
    }

    private enum State
    {
        Undefined = 0,

        ReadingLength = 1,

        ReadingMessage = 2,

        Passthrough = 3,
    }

    /// <summary>
    /// Contains result of reading.
    /// </summary>
    public class Result
    {
        #region Properties

        /// <summary>
        /// Gets or sets message that has been parsed.
        /// </summary>
        public SyslogMessage? Message { get; set; }

        /// <summary>
        /// Gets or sets whether needed data have been read or not.
        /// </summary>
        public FramerResult FramerState { get; set; }

        /// <summary>
        /// Gets or sets buffer where the data have been stored to.
        /// </summary>
        public byte[] EmbeddedBuffer { get; set; }

        /// <summary>
        /// Gets or sets where did the message start in <see cref="EmbeddedBuffer" />.
        /// </summary>
        public int EmbeddedBufferOffset { get; set; }

        /// <summary>
        /// Gets or sets length of the message starting at <see cref="EmbeddedBufferOffset" />.
        /// </summary>
        public int EmbeddedBufferLength { get; set; }

        #endregion
    }

    /// <summary>
    /// Reads next message from the buffer.
    /// </summary>
    /// <param name="buffer">Buffer with received data.</param>
    /// <returns>Result of reading.</returns>
    public Result Read(SyslogBuffer buffer)
    {
        // Cleared first so that a message parsed on an earlier call is not reported again together
        // with NotEnoughData or UnparsedMessage.
        _result.Message = null;

        if (_state == State.Undefined)
        {
            _framing = _binding.Framing;

            if (_framing == SyslogFraming.Automatic)
            {
                // Peek throws on an empty buffer, so the first Read with Automatic framing needs
                // at least one unread byte. Data starting with '57 <34>' selects octet counting,
                // and data starting with '<' selects non-transparent framing.
                _framing = char.IsNumber((char)buffer.Peek()) ? SyslogFraming.OctetCounting : SyslogFraming.NonTransparent;
            }

            _state = GetInitialState(_framing);
        }

        switch (_framing)
        {
            case SyslogFraming.OctetCounting:
                _result.FramerState = ReadOctetCounted(buffer);
                break;
            case SyslogFraming.NonTransparent:
                _result.FramerState = ReadNonTransparent(buffer);
                break;
            default:
                throw new InvalidOperationException("Invalid framing.");
        }

        return _result;
    }

    private State GetInitialState(SyslogFraming framing)
    {
        switch (framing)
        {
            case SyslogFraming.OctetCounting:
                return State.ReadingLength;

            case SyslogFraming.NonTransparent:
                // A null or empty binding trailer falls back to the single line-feed byte.
                _trailer = _binding.Trailer == null || _binding.Trailer.Length == 0 ? DefaultTrailer : _binding.Trailer;

                // Multi-byte trailers are rejected at the first Read, because ReadNonTransparent
                // compares only one byte.
                if (_trailer.Length > 1)
                {
                    throw new InvalidOperationException("Only 1 byte Trailer is supported.");
                }

                return State.ReadingMessage;

            default:
                throw new InvalidOperationException("Invalid framing.");
        }
    }

    /// <summary>
    /// Reads the message length prefix. Returns true when the terminating space has been reached.
    /// </summary>
    private bool TryReadLength(SyslogBuffer buffer)
    {
        // Uses up bytes until the closing space and appends each digit to _messageLength. For
        // input '123 ' the value goes 1, 12, 123, and true is returned on the space. Running out
        // of data returns false and keeps the partial value.
        while (buffer.ReadIndex < buffer.WriteIndex)
        {
            var c = (char)buffer.Read();

            if (c == ' ')
            {
                return true;
            }

            if (c < '0' || c > '9')
            {
                throw new SyslogException("Invalid data received, expected number but was '{0}'. Please ensure your syslog client is using Octet-Counting framing (see RFC 6587, section 3.4.1).", new object[] { c });
            }

            // A leading zero is refused, so prefixes such as '012' or '0 ' throw.
            if (_messageLength == 0 && c == '0')
            {
                throw new SyslogException("Invalid data received, expected non-zero number but was '{0}'. Please ensure your syslog client is using Octet-Counting framing (see RFC 6587, section 3.4.1).", new object[] { c });
            }

            // Checked before multiplying. The largest value let through is 214748362, and
            // 214748362 * 10 + 9 = 2147483629 still fits in an int.
            if (_messageLength >= 214748363)
            {
                throw new SyslogException("Packet length is too long (longer than {0}).", new object[] { _messageLength });
            }

            _messageLength *= 10;
            _messageLength += c - '0';
        }

        return false;
    }

    private FramerResult ReadOctetCounted(SyslogBuffer buffer)
    {
        while (_state == State.ReadingLength)
        {
            if (!TryReadLength(buffer))
            {
                return FramerResult.NotEnoughData;
            }

            _state = State.ReadingMessage;
        }

        if (_state != State.ReadingMessage)
        {
            throw new InvalidOperationException("Invalid reader state.");
        }

        // EnsureFreeSpace may move the unread bytes to the front or replace the array so that the
        // whole body can fit. The state stays ReadingMessage, so the next call skips the prefix
        // and only checks the byte count again.
        if (buffer.UnreadBytes < _messageLength)
        {
            buffer.EnsureFreeSpace(_messageLength);
            return FramerResult.NotEnoughData;
        }

        // The offset is taken before the bytes are used up. Read(length) resets both indexes to
        // zero when the buffer drains, but the bytes stay in the array until more data are
        // written.
        var offset = buffer.ReadIndex;
        var length = _messageLength;
        buffer.Read(length);
        _messageLength = 0;
        _state = State.ReadingLength;

        if (_binding.Parser.TryParse(ArrayUtil.Segment(buffer.Buffer, offset, length), _binding.ParserOptions, out var message))
        {
            _result.Message = message;
            return FramerResult.MessageRead;
        }

        // The raw slice points into the live buffer array, so it must be used before the buffer is
        // written to, compacted or resized.
        _result.EmbeddedBuffer = buffer.Buffer;
        _result.EmbeddedBufferOffset = offset;
        _result.EmbeddedBufferLength = length;
        return FramerResult.UnparsedMessage;
    }

    private FramerResult ReadNonTransparent(SyslogBuffer buffer)
    {
        if (buffer.UnreadBytes == 0)
        {
            return FramerResult.NotEnoughData;
        }

        var defaultTrailer = _binding.Trailer == null || _binding.Trailer.Length == 0;
        var trailer = _trailer[0];
        // The indexes are saved because each Read() moves ReadIndex forward, and reading the last
        // byte resets both indexes to zero. The saved values let the scan be undone.
        var start = buffer.ReadIndex;
        var end = buffer.WriteIndex;
        var length = 0;

        while (_state == State.ReadingMessage)
        {
            if (buffer.UnreadBytes == 0)
            {
                // no trailer found yet; restore indexes so the data are scanned again next time
                buffer.Write(end);
                buffer.Read(start);

                // Each call scans the whole pending message again from start. If that message
                // fills more than three quarters of the array, for example 3073 of 4096 bytes
                // against a limit of 3072, the array doubles to 8192. Otherwise the pending bytes
                // are only moved to the front.
                if (length > 3 * (buffer.Length / 4))
                {
                    buffer.ResizeUp(buffer.Length * 2);
                }
                else
                {
                    buffer.Compact();
                }

                return FramerResult.NotEnoughData;
            }

            if (buffer.Read() == trailer)
            {
                // With the default trailer, a CR right before the LF is dropped, so 'abc' followed
                // by CR LF gives a three-byte message.
                if (defaultTrailer && length > 0 && buffer.Buffer[start + length - 1] == 13)
                {
                    length--;
                }

                if (_binding.Parser.TryParse(ArrayUtil.Segment(buffer.Buffer, start, length), _binding.ParserOptions, out var message))
                {
                    _result.Message = message;
                    return FramerResult.MessageRead;
                }

                _result.EmbeddedBuffer = buffer.Buffer;
                _result.EmbeddedBufferOffset = start;
                _result.EmbeddedBufferLength = length;
                return FramerResult.UnparsedMessage;
            }

            // Only non-trailer bytes are counted, so length ends up as the message size without
            // the trailer.
            length++;
        }

        throw new InvalidOperationException("Invalid reader state.");
    }
}
