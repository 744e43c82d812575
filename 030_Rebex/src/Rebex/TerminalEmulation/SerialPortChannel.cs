namespace Rebex.TerminalEmulation {
    using System.IO.Ports;
    using Rebex.Utils;

    /// <summary>
    /// Terminal emulation over your shell based device accessible through serial port. 
    /// </summary>
    public class SerialPortChannel: IShellChannelFactory {
        private SerialPort port;
        private const int DefaultColumns = 80;
        private const int DefaultRows = 24;
        /// <summary>
        /// -1 means no timeout, the same value SerialPort uses for an infinite timeout.
        /// </summary>
        private int timeout = -1; 
        private ILogWriter logWriter;

        /// <summary>
        /// Creates new SerialPortChannel over the specified SerialPort.
        /// </summary>
        public SerialPortChannel(SerialPort port) {
            this.port = port; 
        } 

        /// <summary>
        /// Creates new SerialPortChannel over serial port signed by name.
        /// </summary>
        public SerialPortChannel(string portName) :this(new SerialPort(portName)) { }

        /// <summary>
        /// Creates new SerialPortChannel over serial port signed by name and with baud 
        /// rate specified. 
        /// </summary>
        public SerialPortChannel(string portName, int baudRate):this(new SerialPort(portName, baudRate)) {}

        /// <summary>
        /// Creates new SerialPortChannel over serial port signed by name and by port parameters.
        /// </summary>
        public SerialPortChannel(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits) :this(new  SerialPort(portName, baudRate, parity, dataBits, stopBits)) { }

        /// <summary>
        /// Gets the SerialPort which is hold by the SerialPortChannel.
        /// </summary>
        public SerialPort Port { get { return this.port; } }

        /// <summary>
        /// Gets or sets the LogWriter for the channel.
        /// </summary>
        public ILogWriter LogWriter { 
            get { return this.logWriter; } 
            set { this.logWriter = value; } 
        }

        /// <summary>
        /// Gets or sets miliseconds after which the connection is aborted because of timeout.
        /// </summary>
        public int Timeout { 
            get { return this.timeout; } 
            // Rules: -1 and 0 become -1, 1 to 999 become 1000, and 1000 or more is kept. For
            // example, 250 becomes 1000. Any other negative value throws.
            set {
                if (value < 0 && value != -1) {
                    throw mwksu.ujhda.lneyg("value", value,  "Timeout is out of range of valid values.");
                }

                if (value < 1) {
                    this.timeout = -1;
                } else  if (value < 1000) {
                    this.timeout = 1000;
                } else {
                    this.timeout = value;
                }

                 
                // The normalized value goes straight to both the read and the write timeout of the
                // port.
                this.port.ReadTimeout = this.timeout;
                this.port.WriteTimeout = this.timeout;      
            }
        }

        
        /// <summary>
        /// Conversion for more suitable coding. The SerialPortChannel.Port member 
        /// will return the same SerialPort object as is the one passed into the constructor.
        /// </summary>
        public static implicit operator SerialPortChannel(SerialPort port) {
            // Each conversion creates a new channel that wraps the same SerialPort.
            return new SerialPortChannel(port);
        }


        /// <summary>
        /// Opens the shell on the channel with terminal emulation using default parameters.
        /// </summary>
        [AsyncMethod]
        public Scripting StartScripting() {
            return this.StartScripting(null, DefaultColumns, DefaultRows);
        }


        /// <summary>
        /// Opens the shell on the channel with terminal emulation using default rows and columns, but custom other options.
        /// </summary>
        /// <param name="options">A set of options controlling terminal emulation.</param>
        [AsyncMethod]
        public Scripting StartScripting(TerminalOptions options) {
            // When options is null, the 80 x 24 defaults apply.
            int columns = options?.Columns ?? DefaultColumns;
            int rows = options?.Rows ?? DefaultRows;

            return this.StartScripting(options, columns, rows);
        }


        /// <summary>
        /// Opens the shell on the channel with terminal emulation.
        /// </summary>
        /// <param name="options">A set of options controlling terminal emulation.</param>
        /// <param name="columns">Number of columns in a virtual console.</param>
        /// <param name="rows">Number of rows in a virtual console.</param>
        [AsyncMethod]
        public Scripting StartScripting(TerminalOptions options, int columns, int rows) {
            if (options == null) {
                options = new TerminalOptions();
            } else {
                // Columns and Rows are written to the clone, not to the caller's options.
                options = options.Clone();
            }
            options.Columns = columns;
            options.Rows = rows;
            // The cast to ITerminal gives access to Scripting.
            return ((ITerminal)CreateVirtualTerminal(options, columns, rows)).Scripting;
        }


        /// <summary>
        /// Creates new virtual terminal instance opened on the channel using default parameters.
        /// </summary>
        [AsyncMethod]
        public VirtualTerminal StartVirtualTerminal() {
            return this.StartVirtualTerminal(null, DefaultColumns, DefaultRows);
        }


        /// <summary>
        /// Creates new virtual terminal instance opened on the channel using default rows and columns,
        /// but custom other options. 
        /// </summary>
        [AsyncMethod]
        public VirtualTerminal StartVirtualTerminal(TerminalOptions options) {
            int columns = options?.Columns ?? DefaultColumns;
            int rows = options?.Rows ?? DefaultRows;

            return this.StartVirtualTerminal(options, columns, rows);
        }


        /// <summary>
        /// Creates new virtual terminal instance opened on the channel.
        /// </summary>
        /// <param name="options">A set of options controlling terminal emulation.</param>
        /// <param name="columns">Number of columns in a virtual console.</param>
        /// <param name="rows">Number of rows in a virtual console.</param>
        [AsyncMethod]
        public VirtualTerminal StartVirtualTerminal(TerminalOptions options, int columns, int rows) {
            return this.CreateVirtualTerminal(options, columns, rows); 
        }



        /// <summary>
        /// If Bind throws, the new terminal is disposed. On success it is returned undisposed, and
        /// the caller owns it.
        /// </summary>
        private VirtualTerminal CreateVirtualTerminal(TerminalOptions options, int columns, int rows) {
            var vt = new VirtualTerminal(columns, rows);
            if (options != null) {
                vt.Options = options; 
            }
            var success = false;

            try {
                vt.Bind(this);
                success = true;
                return vt;
            } finally {
				if (!success) {
					vt.Dispose();
				}
            }
        }


        ShellChannel IShellChannelFactory.CreateShellChannel(TerminalOptions options, int columns, int rows) {
            return new mwksu.gfvhz(this, columns, rows);
        }
    }
}
