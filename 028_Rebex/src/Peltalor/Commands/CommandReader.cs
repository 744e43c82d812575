using System;
using System.Threading.Tasks;
using System.Net.Sockets;
using System.Text;
using Rebex;

namespace Peltalor.Commands;

/// <summary>
/// FTP command line reader.
/// </summary>
internal class CommandReader
{
    /// <summary>
    /// This is the longest line accepted, including CRLF. A line that fills the buffer without a
    /// terminator yields LineTooLong instead of growing the buffer.
    /// </summary>
    const int BufferSize = 2048;

    readonly Connection connection;
    readonly ArraySegment<byte> buffer;
    readonly bool protectPassCommand;
    
    /// <summary>
    /// count is the number of valid bytes at the start of buffer. Bytes after a returned line stay
    /// here for the next ReadLine call.
    /// </summary>
    int count;
    Encoding encoding;
    bool disconnected;
    
    /// <summary>
    /// Gets or sets an encoding used to
    /// decode command lines.
    /// </summary>
    public Encoding Encoding
    {
        get => encoding;
        set => encoding = value;
    }

    /// <summary>
    /// Gets the log writer.
    /// </summary>
    public LogWriter Log => connection.Log;

    /// <summary>
    /// Gets a value indicating whether the client
    /// was disconnected.
    /// </summary>
    public bool Disconnected
    {
        get => disconnected;
        private set => disconnected = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CommandReader"/> class.
    /// </summary>
    /// <param name="connection">The control connection.</param>
    /// <param name="encoding">The encoding.</param>
    /// <param name="protectPassCommand">If set to <c>true</c>, 'PASS' commands will be hidden.</param>
    public CommandReader(Connection connection, Encoding encoding, bool protectPassCommand)
    {
        this.connection = connection;
        this.encoding = encoding;
        this.buffer = new ArraySegment<byte>(new byte[BufferSize]);
        this.protectPassCommand = protectPassCommand;
    }

    void LogReadLine(string? line)
    {
        // log received text
        if (this.Log.Is(LogLevel.Info))
        {
            // This matches only "PASS " with a trailing space, case-insensitively. A bare "PASS"
            // with no argument is logged as received.
            if (this.protectPassCommand &&
                line != null &&
                line.StartsWith("PASS ", StringComparison.OrdinalIgnoreCase))
            {
                Log.WriteCommand("Command", "PASS **********");
            }
            else
            {
                Log.WriteCommand("Command", line);
            }
        }
    }

    /// <summary>
    /// Asynchronously reads a FTP line (delimited by '\r' + '\n').
    /// </summary>
    public async Task<ReadResult> ReadLine()
    {
        string? line = null;

        // Leftover bytes from a previous read may already hold a complete line, so they are
        // scanned before waiting on the socket.
        if (count > 0)
        {
            line = SplitLine(0, count);
        }

        while (line == null)
        {
            // Returning here avoids a zero-length slice, whose read could return 0 and be mistaken
            // for end of stream.
            if (count >= BufferSize)
            {
                // a line is longer than our buffer?
                return ReadResult.FromKind(Kind.LineTooLong);
            }

            // read more data from connection
            int old = count;
            int read;
            
            try
            {
                // New bytes are appended after the existing ones, so a line split across reads is
                // joined in place.
                read = await connection.Read(buffer.Slice(old)).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Cancellation and timeout both report TimeoutExpired, but neither sets
                // Disconnected, so the caller decides whether to keep the session.
                if (ex.IsCancel())
                {
                    Log.Debug("Reading from control connection was canceled.");
                    return ReadResult.FromKind(Kind.TimeoutExpired);
                }

                if (ex.IsTimeout())
                {
                    Log.Info("Reading from control connection timed out.");
                    return ReadResult.FromKind(Kind.TimeoutExpired);
                }

                // A connection reset is logged at Info, while other failures are logged at
                // Warning. Both are skipped entirely when the log level is below Warning.
                if (Log.Is(LogLevel.Warning))
                {
                    var sockEx = ex.FindException<SocketException>();
                    if (sockEx is not null && sockEx.ErrorCode == (int)SocketError.ConnectionReset)
                        Log.Info("Control connection was forcibly closed by the client.");
                    else
                        Log.Write(LogLevel.Warning, "Reading from control connection failed: {0}", ex, true);
                }
                
                // Any other read failure marks the client as gone.
                Disconnected = true;
                return ReadResult.FromKind(Kind.ConnectionError);
            }

            if (read == 0)
            { // eof
                Disconnected = true;
                return ReadResult.FromKind(Kind.ConnectionClosed);
            }

            count += read;

            // Only the new bytes are searched, since the older ones were already checked and held
            // no LF.
            line = SplitLine(old, read);
        }

        LogReadLine(line);
        return new ReadResult(line);
    }

    /// <summary>
    /// Splits off the first CRLF-terminated line and replaces CR NUL with CR.
    /// </summary>
    /// <param name="offset">Offset in buffer.</param>
    /// <param name="readLength">Length to read.</param>
    /// <returns>Command line (without EOL mark).</returns>
    string? SplitLine(int offset, int readLength)
    {
        // The search runs only within the given range, and LF at position 0 has no preceding byte
        // to check. In both cases this returns null and more data is read.
        int index = Array.IndexOf(buffer.Array!, (byte)'\n', offset, readLength);
        // A bare LF does not end a line. The scan continues with the next read, and that LF is
        // never searched again.
        if (index <= 0 || buffer.Array![index - 1] != '\r')
        {
            return null;
        }

        // Decoding always starts at 0 because the current line begins at the buffer start. index -
        // 1 drops the CR.
        string text = encoding.GetString(buffer.Array, 0, index - 1);
        text = text.Replace("\r\0", "\r"); // replace "CRNUL" with "CR"
        // index moves past the LF. For example, with "NOOP\r\nPWD" and count 9, LF is at 5, so
        // index becomes 6, count becomes 3, and "PWD" is moved to the front.
        index++;

        if (index < count)
        {
            // copy rest of data to the beginning of buffer
            count -= index;
            Array.Copy(buffer.Array, index, buffer.Array, 0, count);
            return text;
        }

        count = 0;
        return text;
    }

    /// <summary>
    /// Outcome of a line read.
    /// </summary>
    public struct ReadResult
    {
        public Kind Result;
        public string? Line;

        public ReadResult(string line)
        {
            Result = Kind.Command;
            Line = line;
        }

        public static ReadResult FromKind(Kind kind)
        {
            // FromKind results carry a null Line. Only the string constructor sets Kind.Command.
            return new ReadResult { Result = kind };
        }
    }

    /// <summary>
    /// Result of the read operation.
    /// </summary>
    public enum Kind
    {
        /// <summary>
        /// A command has been successfully read.
        /// </summary>
        Command,

        /// <summary>
        /// The received line was too long.
        /// </summary>
        LineTooLong,

        /// <summary>
        /// The connection was closed.
        /// </summary>
        ConnectionClosed,

        /// <summary>
        /// Reading from the connection failed.
        /// </summary>
        ConnectionError,

        /// <summary>
        /// Request timeout expired.
        /// </summary>
        TimeoutExpired,
    }
}
