using System.IO.Ports;
using Rebex.Internal;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Encapsulates a serial port so it can be easily wrapped in a VirtualTerminal and plugged into any <see cref="ShellChannelClient"/>.
    /// </summary>
    public class SerialPortChannel : IShellChannelFactory
    {
        /// <summary>
        /// Size used whenever neither the caller nor the options give columns or rows.
        /// </summary>
        const int DefaultColumns = 80, DefaultRows = 24;

        /// <summary>
        /// Owned by the caller; this class never disposes it, and the shell channel closes it on
        /// Close.
        /// </summary>
        private SerialPort _port;
        private ILogWriter _logWriter;
        private int _timeout = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="SerialPortChannel"/> class that wraps the
        /// <see cref="SerialPort"/> instance.
        /// </summary>
        /// <param name="port">The serial port to wrap.</param>
        public SerialPortChannel(SerialPort port)
        {
            _port = port;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SerialPortChannel"/> class using the specified port name.
        /// </summary>
        /// <param name="portName">The name of the serial port.</param>
        public SerialPortChannel(string portName)
            : this(new SerialPort(portName))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SerialPortChannel"/> class using the specified port name
        /// and baud rate.
        /// </summary>
        /// <param name="portName">The name of the serial port.</param>
        /// <param name="baudRate">The baud rate.</param>
        public SerialPortChannel(string portName, int baudRate)
            : this(new SerialPort(portName, baudRate))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SerialPortChannel"/> class using the specified port name,
        /// baud rate, parity bit, number of data bits and stop bit.
        /// </summary>
        /// <param name="portName">The name of the serial port.</param>
        /// <param name="baudRate">The baud rate.</param>
        /// <param name="parity">One of the Parity values.</param>
        /// <param name="dataBits">The number of data bits.</param>
        /// <param name="stopBits">One of the StopBits values.</param>
        public SerialPortChannel(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
            : this(new SerialPort(portName, baudRate, parity, dataBits, stopBits))
        {
        }

        /// <summary>
        /// Gets the <see cref="SerialPort"/> instance that this object wraps.
        /// </summary>
        public SerialPort Port
        {
            get { return _port; }
        }

        /// <summary>
        /// Gets or sets an <see cref="ILogWriter"/> implementation used for logging.
        /// </summary>
        public ILogWriter LogWriter
        {
            get { return _logWriter; }
            set { _logWriter = value; }
        }

        /// <summary>
        /// Gets or sets the timeout, in milliseconds, for both sending and receiving data. Default value is -1.
        /// </summary>
        public int Timeout
        {
            get { return _timeout; }
            set
            {
                // Only -1 is accepted below zero; -2 and lower throw.
                if (value < -1)
                    throw new System.ArgumentOutOfRangeException("value", value, "Timeout is out of range of valid values.");

                // Normalizes the value: 0 becomes -1 (infinite), 1 to 999 is raised to 1000,
                // larger values are kept. For example 0 gives -1, 250 gives 1000 and 5000 stays
                // 5000.
                _timeout = value < 1 ? -1 : (value < 1000 ? 1000 : value);

                // The same value is pushed to the port for both directions, so reads and writes
                // share one timeout.
                _port.ReadTimeout = _timeout;
                _port.WriteTimeout = _timeout;
            }
        }

        /// <summary>
        /// Converts the specified <see cref="SerialPort"/> instance to a <c>SerialPortChannel</c> instance
        /// that encapsulates the port.
        /// </summary>
        /// <param name="port">The port to convert.</param>
        public static implicit operator SerialPortChannel(SerialPort port)
        {
            return new SerialPortChannel(port);
        }

        /// <summary>
        /// Starts a scripting session over serial port using the <see cref="VirtualTerminal"/> and
        /// <see cref="Scripting"/> classes and the default terminal options. The terminal size is
        /// assumed to be 80x24 characters.
        /// </summary>
        [Reducible]
        public Scripting StartScripting()
        {
            return StartScripting(null, DefaultColumns, DefaultRows);
        }

        /// <summary>
        /// Starts a scripting session over serial port using the <see cref="VirtualTerminal"/> and
        /// <see cref="Scripting"/> classes and the specified terminal options. The terminal size is
        /// assumed to be 80x24 characters.
        /// </summary>
        /// <param name="options">The options used to create the shell. If null, the default options will be used.</param>
        [Reducible]
        public Scripting StartScripting(TerminalOptions options)
        {
            // A null Columns or Rows in the options falls back to 80x24 independently, so 120
            // columns with no rows gives 120x24.
            int columns = (options == null) ? DefaultColumns : (options.Columns ?? DefaultColumns);
            int rows = (options == null) ? DefaultRows : (options.Rows ?? DefaultRows);
            return StartScripting(options, columns, rows);
        }

        /// <summary>
        /// Starts a scripting session over serial port using the <see cref="VirtualTerminal"/> and
        /// <see cref="Scripting"/> classes.
        /// </summary>
        /// <param name="options">The options used to create the shell. If null, the default options will be used.</param>
        /// <param name="columns">A number of columns to specify the terminal window size.</param>
        /// <param name="rows">A number of rows to specify the terminal window size.</param>
        [Reducible]
        public Scripting StartScripting(TerminalOptions options, int columns, int rows)
        {
            // The options are cloned before Columns and Rows are overwritten so the caller's
            // instance is never changed.
            if (options == null)
            {
                options = new TerminalOptions();
            }
            else
            {
                options = options.Clone();
            }

            options.Columns = columns;
            options.Rows = rows;

            // Scripting exposes the terminal through ITerminal; the returned Scripting keeps the
            // terminal, which still needs disposing.
            var shell = StartVirtualTerminal(options, columns, rows);
            return ((ITerminal)shell).Scripting;
        }

        /// <summary>
        /// Opens the serial port and wraps it within the <see cref="VirtualTerminal"/> that implements
        /// <see cref="ITerminal"/> and which needs to be disposed afterwards. The terminal size is assumed
        /// to be 80x24 characters.
        /// </summary>
        [Reducible]
        public VirtualTerminal StartVirtualTerminal()
        {
            return StartVirtualTerminal(null, DefaultColumns, DefaultRows);
        }

        /// <summary>
        /// Opens the serial port and wraps it within the <see cref="VirtualTerminal"/> that implements
        /// <see cref="ITerminal"/> and which needs to be disposed afterwards. The terminal size is assumed
        /// to be 80x24 characters.
        /// </summary>
        /// <param name="options">The options used to create the shell. If null, the default options will be used.</param>
        [Reducible]
        public VirtualTerminal StartVirtualTerminal(TerminalOptions options)
        {
            // Same fallback rules as StartScripting, applied per dimension.
            int columns = (options == null) ? DefaultColumns : (options.Columns ?? DefaultColumns);
            int rows = (options == null) ? DefaultRows : (options.Rows ?? DefaultRows);
            return StartVirtualTerminal(options, columns, rows);
        }

        /// <summary>
        /// Opens the serial port and wraps it within the <see cref="VirtualTerminal"/> that implements
        /// <see cref="ITerminal"/> and which needs to be disposed afterwards.
        /// </summary>
        /// <param name="options">The options used to create the terminal. If null, the default options will be used.</param>
        /// <param name="columns">A number of columns to specify the terminal window size.</param>
        /// <param name="rows">A number of rows to specify the terminal window size.</param>
        [Reducible]
        public VirtualTerminal StartVirtualTerminal(TerminalOptions options, int columns, int rows)
        {
            return PrivateStartVirtualTerminal(options, columns, rows);
        }

        /// <summary>
        /// Binding opens the port through CreateShellChannel, which can throw after retries; the
        /// terminal is then disposed so a failed start does not leak it.
        /// </summary>
        VirtualTerminal PrivateStartVirtualTerminal(TerminalOptions options, int columns, int rows)
        {
            VirtualTerminal terminal = new VirtualTerminal(columns, rows);
            // With null options the terminal keeps its own defaults.
            if (options != null)
                terminal.Options = options;

            bool ok = false;
            try
            {
                terminal.Bind(this);
                ok = true;
                return terminal;
            }
            finally
            {
                if (!ok)
                    terminal.Dispose();
            }
        }

        /// <summary>
        /// Creates shell channel used by the <see cref="ShellChannelClient"/> class to communicate with the host.
        /// </summary>
        /// <param name="options">The options used to create the shell. If
        /// <see langword="null"/>, the default options will be used.</param>
        /// <param name="columns">A number of columns to specify the terminal window size.</param>
        /// <param name="rows">A number of rows to specify the terminal window size.</param>
        ShellChannel IShellChannelFactory.CreateShellChannel(TerminalOptions options, int columns, int rows)
        {
            // Options are not passed on; the channel always uses loopback options and only takes
            // the size.
            return new SerialPortShellChannel(this, columns, rows);
        }
    }
}
