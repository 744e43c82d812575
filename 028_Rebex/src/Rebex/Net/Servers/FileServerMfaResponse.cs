namespace Rebex.Net.Servers
{
    /// <summary>
    /// Gives a provider access to the client's terminal input and output.
    /// </summary>
    public class FileServerMfaResponse
    {
        /// <summary>
        /// All reads and writes go through this encoder; once it is disposed, every wrapped call
        /// below fails with an IOException.
        /// </summary>
        private readonly TerminalEncoder encoder;
        private readonly ServerSession sink;
        private readonly bool echoEnabled;
        private readonly string defaultMessage = null;

        internal FileServerMfaResponse(TerminalEncoder encoder, ServerSession sink, bool echoEnabled, string defaultMessage)
        {
            this.encoder = encoder;
            this.sink = sink;
            this.echoEnabled = echoEnabled;
            this.defaultMessage = defaultMessage;
        }

        /// <summary>
        /// Gets the user of the session.
        /// </summary>
        public ServerUser User
        {
            get
            {
                // The as cast yields null when the session's user is not a ServerUser.
                return sink.User as ServerUser;
            }
        }

        /// <summary>
        /// Indicates whether the output is enabled
        /// </summary>
        public bool IsEchoEnabled
        {
            get
            {
                return echoEnabled;
            }
        }

        /// <summary>
        /// Gets the default value passed on creation.
        /// </summary>
        public string DefaultMessage
        {
            get
            {
                return defaultMessage;
            }
        }

        /// <summary>
        /// Flushes the output.
        /// </summary>
        public void Flush()
        {
            try
            {
                encoder.Flush();
            }
            catch (ObjectDisposedException)
            {
                throw CreateObjectDisposedException();
            }
        }

        /// <summary>
        /// Sends message to the client.
        /// </summary>        
        /// <param name="format">Format.</param>
        /// <param name="args">Arguments.</param>
        public void SendFormat(string format, params object[] args)
        {
            try
            {
                encoder.SendNext(format, args);
            }
            catch (ObjectDisposedException)
            {
                throw CreateObjectDisposedException();
            }
        }

        /// <summary>
        /// Sends message to the client as a line.
        /// </summary>
        /// <param name="format">Format.</param>
        /// <param name="args">Arguments.</param>
        public void SendLineFormat(string format, params object[] args)
        {
            try
            {
                encoder.SendNextLine(format, args);
            }
            catch (ObjectDisposedException)
            {
                throw CreateObjectDisposedException();
            }
        }

        /// <summary>
        /// Sends an empty line to the client.
        /// </summary>
        public void SendLine()
        {
            try
            {
                // The asynchronous send is neither awaited nor observed, so only an
                // ObjectDisposedException thrown synchronously by the call is converted here.
                encoder.SendNextAsync();
            }
            catch (ObjectDisposedException)
            {
                throw CreateObjectDisposedException();
            }
        }

        /// <summary>
        /// Sends a blob of data that is encoded to Base64.
        /// </summary>
        /// <param name="data">Data to be sent.</param>
        public void SendBase64Blob(object data)
        {
            try
            {
                encoder.SendToBase64Next(data);
            }
            catch (ObjectDisposedException)
            {
                throw CreateObjectDisposedException();
            }
        }

        /// <summary>
        /// Sends a blob of data.
        /// </summary>
        /// <param name="data">Data to be sent.</param>
        public void SendBlob(object data)
        {
            try
            {
                encoder.SendToNext(data);
            }
            catch (ObjectDisposedException)
            {
                throw CreateObjectDisposedException();
            }
        }

        /// <summary>
        /// Reads one character from the user input.
        /// </summary>
        /// <returns>Received character.</returns>
        public char? ReadCharacter()
        {
            try
            {
                // A null result comes straight from the encoder and is passed through unchanged.
                return encoder.ReadChar();
            }
            catch (ObjectDisposedException)
            {
                throw CreateObjectDisposedException();
            }
        }

        /// <summary>
        /// Reads the line from the user input.
        /// </summary>
        /// <returns>Received message.</returns>
        public string ReadLine()
        {
            try
            {
                // Reads in non-binary mode; use the overload to choose the mode.
                return encoder.ReadLine(false);
            }
            catch (ObjectDisposedException)
            {
                throw CreateObjectDisposedException();
            }
        }

        /// <summary>
        /// Reads the line from the user input.
        /// </summary>
        /// <param name="binary">Reading mode passed to the terminal.</param>
        /// <returns>Received message.</returns>
        public string ReadLine(bool binary)
        {
            try
            {
                return encoder.ReadLine(binary);
            }
            catch (ObjectDisposedException)
            {
                throw CreateObjectDisposedException();
            }
        }

        internal static System.IO.IOException CreateObjectDisposedException()
        {
            // IOException is returned rather than thrown so callers can write throw
            // CreateObjectDisposedException().
            return new System.IO.IOException("Cannot write output after it has expired.");
        }

        /// <summary>
        /// Provides the output stream.
        /// </summary>
        /// <returns><see cref="System.IO.Stream" /> for the output.</returns>
        public System.IO.Stream GetOutput()
        {
            // The stream is returned without the disposal conversion, so using it after the
            // session ends can throw ObjectDisposedException directly.
            return encoder.OutputStream;
        }

        /// <summary>
        /// Provides Base64 encoded output stream.
        /// </summary>
        /// <returns><see cref="System.IO.Stream" /> for the output.</returns>
        public System.IO.Stream GetBase64EncodeOutput()
        {
            return encoder.Base64Stream;
        }

        /// <summary>
        /// Provides the clear text output stream.
        /// </summary>
        /// <returns><see cref="System.IO.Stream" /> for the output.</returns>
        public System.IO.Stream GetClearTextOutput()
        {
            return encoder.ClearTextStream;
        }
    }
}
