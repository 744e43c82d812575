/*
 * Adapts a SerialPort to the ShellChannel interface. The constructor opens the port, retrying if
 * needed. Poll starts an asynchronous read into a 4096-byte scratch array and copies each
 * completed read into a FIFO buffer. Receive and Available drain that buffer and call Poll when it
 * is empty, while Send writes straight to the port's base stream. At most one read is pending at a
 * time, held in _read until EndRead. Logging goes through the owning SerialPortChannel's
 * LogWriter, tagged with a per-instance id.
 */
using System;
using System.IO.Ports;
using System.Threading;
using Rebex.IO;

namespace Rebex.TerminalEmulation
{
    class SerialPortShellChannel : ShellChannel
    {
        public const int DefaultColumns = 80, DefaultRows = 24;

        /// <summary>
        /// Shared by all instances and incremented atomically, so each channel gets a distinct id
        /// for its log entries; the first gets 1.
        /// </summary>
        static int s_instanceCounter;

        readonly int _id;
        readonly SerialPortChannel _channel;
        readonly ShellChannelOptions _options;

        int _terminalWidth;
        int _terminalHeight;

        SerialPort _port;
        FifoStream _inBuffer;
        byte[] _data;
        /// <summary>
        /// Outstanding BeginRead, or null. A Poll that times out leaves it pending so the next Poll
        /// waits on the same read and no bytes are lost.
        /// </summary>
        IAsyncResult _read;

        /// <summary>
        /// Passing -1 for both sizes makes the private constructor fall back to 80x24.
        /// </summary>
        internal SerialPortShellChannel(SerialPortChannel channel)
            : this(channel, ShellChannelOptions.Shell | ShellChannelOptions.Terminal, -1, -1)
        {
        }

        internal SerialPortShellChannel(SerialPortChannel channel, int columns, int rows)
            : this(channel, ShellChannelOptions.Shell | ShellChannelOptions.Terminal, columns, rows)
        {
        }

        private SerialPortShellChannel(
            SerialPortChannel channel, ShellChannelOptions options, int columns, int rows)
        {
            _id = Interlocked.Increment(ref s_instanceCounter);

            _channel = channel;
            _options = options;
            // Only negative values choose the defaults: -1 gives 80 columns, while 0 is kept as 0.
            _terminalWidth = columns < 0 ? DefaultColumns : columns;
            _terminalHeight = rows < 0 ? DefaultRows : rows;

            _port = channel.Port;
            _inBuffer = new FifoStream(4096);
            _data = new byte[4096];

            // Only UnauthorizedAccessException is retried, up to 10 attempts 100 ms apart; the
            // tenth failure is rethrown, and any other exception propagates at once. _channel is
            // already set, so Log works here.
            if (!_port.IsOpen)
            {
                int retries = 1;
                while (!_port.IsOpen)
                {
                    try
                    {
                        _port.Open();
                    }
                    catch (UnauthorizedAccessException)
                    {
                        Log(LogLevel.Info, "Attempt {0} to open serial port failed.", retries);
                        if (retries >= 10)
                        {
                            throw;
                        }
                        else
                        {
                            retries += 1;
                            Thread.Sleep(100);
                        }
                    }
                }
            }
        }

        public override ShellChannelOptions Options
        {
            get { return _options; }
        }

        public override int Available
        {
            get
            {
                // A zero-wait Poll may collect one completed read, but this property never blocks.
                if (_inBuffer.Length == 0)
                {
                    // non-blocking
                    Poll(0);
                }

                return (int)Math.Min(_inBuffer.Length, int.MaxValue);
            }
        }

        public override bool Connected
        {
            get { return _port.IsOpen; }
        }

        public override int TerminalWidth
        {
            get { return _terminalWidth; }
        }

        public override int TerminalHeight
        {
            get { return _terminalHeight; }
        }

        public override ShellChannelState GetConnectionState()
        {
            if (_port.IsOpen)
                return ShellChannelState.Connected;

            // Closed or never open.
            return ShellChannelState.NotConnected;
        }

        public override PollResult Poll(int microSeconds)
        {
            // Buffered bytes are reported first, without touching the port.
            if (_inBuffer.Length > 0)
                return PollResult.DataAvailable;

            if (!_port.IsOpen)
                return PollResult.Closed;

            // Reuse a read left pending by an earlier timed-out Poll.
            if (_read == null)
            {
                _read = _port.BaseStream.BeginRead(_data, 0, _data.Length, null, null);
            }

            // Microseconds are truncated to milliseconds: 2500 becomes 2, and 1 to 999 become 0
            // (no wait). -1 stays -1, which WaitOne treats as an infinite wait.
            int milliseconds = microSeconds > 0 ? microSeconds / 1000 : microSeconds;

            bool read = _read.AsyncWaitHandle.WaitOne(milliseconds);
            // This return is outside the try, so _read is kept for the next call.
            if (!read)
            {
                return PollResult.NoData;
            }

            try
            {
                // The finally block clears _read even if EndRead throws, so the next Poll issues a
                // fresh read.
                int count = _port.BaseStream.EndRead(_read);

                Log(LogLevel.Info, "Received {0} byte(s) of data.", count);
                LogData(LogLevel.Debug, "Received data: ", _data, 0, count);

                if (count <= 0)
                {
                    // On some systems (like .NET 4.0) the read operation returns immediately with count = 0.
                    // To prevent Connect()/Disconnect() loop waste CPU and fill the log file, we need to wait
                    // a little bit.
                    if (!(_port.IsOpen))
                    {
                        return PollResult.Closed;
                    }
                    else
                    {
                        // The pause happens only when the caller allowed waiting, so Poll(0) stays
                        // non-blocking.
                        if (milliseconds != 0)
                            Thread.Sleep(1);
                        return PollResult.NoData;
                    }
                }

                // Bytes become visible to Receive and Available only through this buffer.
                _inBuffer.Write(_data, 0, count);
                return PollResult.DataAvailable;
            }
            finally
            {
                _read = null;
            }
        }

        /// <summary>
        /// Writes synchronously to the base stream and reports the full count after the write
        /// returns.
        /// </summary>
        public override int Send(byte[] buffer, int offset, int count)
        {
            if (buffer == null)
                throw new ArgumentNullException("buffer");

            if (count < 0)
                throw new ArgumentOutOfRangeException("count");

            if (offset < 0)
                throw new ArgumentOutOfRangeException("offset");

            if (offset + count > buffer.Length)
                throw new ArgumentException("The sum of offset and count is larger than the buffer length.");

            if (count == 0)
                return 0;

            _port.BaseStream.Write(buffer, offset, count);

            Log(LogLevel.Info, "Sent {0} byte(s) of data.", count);
            LogData(LogLevel.Debug, "Sent data: ", buffer, offset, count);

            return count;
        }

        public override int Receive(byte[] buffer, int offset, int count)
        {
            if (buffer == null)
                throw new ArgumentNullException("buffer");

            if (count < 0)
                throw new ArgumentOutOfRangeException("count");

            if (offset < 0)
                throw new ArgumentOutOfRangeException("offset");

            if (offset + count > buffer.Length)
                throw new ArgumentException("The sum of offset and count is larger than the buffer length.");

            if (count == 0)
                return 0;

            // Blocks only when nothing is buffered; afterwards it reads at most count bytes,
            // possibly fewer.
            if (_inBuffer.Length == 0)
            {
                // block until either data is received or the connection is ended
                if (Poll(-1) == PollResult.Closed)
                {
                    return 0; // connection ended
                }
            }

            // read from the _inBuffer
            return _inBuffer.Read(buffer, offset, count);
        }

        /// <summary>
        /// Only the stored values change; nothing is sent over the port and the values are not
        /// checked.
        /// </summary>
        public override void SetTerminalSize(int width, int height)
        {
            _terminalWidth = width;
            _terminalHeight = height;
        }

        /// <summary>
        /// Closes the shared SerialPort, after which Connected is false and Poll returns Closed
        /// once the buffer is empty.
        /// </summary>
        public override void Close()
        {
            _port.Close();
        }

        internal void LogData(LogLevel level, string msg, byte[] buffer, int offset, int count)
        {
            ILogWriter logger = _channel.LogWriter;
            // Entries below the writer's level, or any entries when no writer is set, are dropped
            // before any formatting.
            if (logger == null || logger.Level > level)
                return;
            logger.Write(level, typeof(SerialPort), _id, "Info", msg, buffer, offset, count);
        }

        internal override void Log(LogLevel level, string format, params object[] args)
        {
            ILogWriter logger = _channel.LogWriter;
            if (logger == null || logger.Level > level)
                return;

            string message;
            // With no arguments the format is logged verbatim, so braces in it are never parsed.
            if (args == null || args.Length == 0)
            {
                message = format;
            }
            else
            {
                message = string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
            }

            logger.Write(level, typeof(SerialPort), _id, "Info", message);
        }
    }
}
