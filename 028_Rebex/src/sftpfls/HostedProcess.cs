using System;
using System.IO;

namespace sftpfls {
    /// <summary>
    /// Encapsulates a process in a command-shell-hosting environment that was executed from <see cref="FileServer"/>.
    /// </summary>
    public class HostedProcess {
        /// <summary>
        /// The wrapped shell is shared with the server; these members only forward calls to it and
        /// do not own or dispose it.
        /// </summary>
        readonly WinApiShell process;
        readonly ActiveConnection context;
        readonly bool isTerminal;
        readonly string currentPath;

        // === constructor === 
        internal HostedProcess(WinApiShell process, ActiveConnection context, bool hasPseudoTerminal, string currentPath) {
            this.process = process;
            this.context = context;
            this.isTerminal = hasPseudoTerminal;
            this.currentPath = currentPath;
        }

        /// <summary>
        /// Gets the user context in which the current process is executing.
        /// </summary>
        public ServerUser User {
            // Returns null when the connection's user is not a ServerUser.
            get { return context.User as ServerUser; }
        }

        /// <summary>
        /// Gets a value indicating whether the current process is running at a pseudo terminal.
        /// </summary>
        public bool IsTerminal {
            get { return isTerminal; }
        }

        /// <summary>
        /// Gets the current file server virtual path.
        /// </summary>
        public string CurrentPath {
            get { return currentPath; }
        }

        // === methods === 
        /// <summary>
        /// Kill process.
        /// </summary>
        /// <exception cref="System.IO.IOException">The process has ended.</exception>
        public void Kill() {
            try {
                // Once the shell object has been disposed, every call here surfaces as an
                // IOException, so callers need to handle only that one type for an ended process.
                process.KillChildProcess();
            } catch (ObjectDisposedException) {
                throw CreateProcessEndedException();
            }
        }

        /// <summary>
        /// Writes the specified string to the process's standard input.
        /// </summary>
        /// <param name="text">The string to write.</param>
        /// <param name="args">A variable length parameter list containing objects to write to the process.</param>
        /// <exception cref="System.IO.IOException">The process has ended.</exception>
        public void Write(string text, params object[] args) {
            try {
                process.WriteChildProcessInput(text, args);
            } catch (ObjectDisposedException) {
                throw CreateProcessEndedException();
            }
        }

        /// <summary>
        /// Writes the specified string to the process's standard input followed by a line terminator.
        /// </summary>
        /// <param name="text">The string to write.</param>
        /// <param name="args">A variable length parameter list containing objects to write to the process.</param>
        /// <exception cref="System.IO.IOException">The process has ended.</exception>
        public void WriteLine(string text, params object[] args) {
            try {
                process.WriteLineChildProcessInput(text, args);
            } catch (ObjectDisposedException) {
                throw CreateProcessEndedException();
            }
        }

        /// <summary>
        /// Writes a character stream to the process input.
        /// </summary>
        /// <param name="inputStream">Character stream to write to the process input.</param>
        /// <exception cref="System.IO.IOException">The process has ended.</exception>
        public void Write(object inputStream) {
            try {
                process.WriteChildProcessStreamInput(inputStream);
            } catch (ObjectDisposedException) {
                throw CreateProcessEndedException();
            }
        }

        /// <summary>
        /// Writes a character stream to the process input, followed by terminator string.
        /// </summary>
        /// <param name="inputStream">Character stream to write to the process input.</param>
        /// <exception cref="System.IO.IOException">The process has ended.</exception>
        public void WriteLine(object inputStream) {
            try {
                process.WriteLineChildProcessStreamInput(inputStream);
            } catch (ObjectDisposedException) {
                throw CreateProcessEndedException();
            }
        }

        /// <summary>
        /// Writes a line terminator to the process's standard input.
        /// </summary>
        /// <exception cref="System.IO.IOException">The process has ended.</exception>
        public void WriteLine() {
            try {
                process.WriteChildProcessLine();
            } catch (ObjectDisposedException) {
                throw CreateProcessEndedException();
            }
        }

        /// <summary>
        /// Reads one character from the process.
        /// </summary>
        /// <returns>
        /// The next character from the process, if available. Otherwise, a null value.
        /// </returns>
        /// <exception cref="System.IO.IOException">The process has ended.</exception>
        public char? ReadCharacter() {
            try {
                // Returns null rather than throwing when no character is available, so null means
                // nothing to read yet, not that the process ended.
                return process.ReadCharacterFromChildProcess();
            } catch (ObjectDisposedException) {
                throw CreateProcessEndedException();
            }
        }

        /// <summary>
        /// Reads a line from the process.
        /// </summary>
        /// <returns>
        /// The next line from the process output stream, if available. Otherwise, a null value.
        /// </returns>
        /// <exception cref="System.IO.IOException">The process has ended.</exception>
        public string ReadLine() {
            try {
                // Same as ReadLine(false): the line terminator is dropped.
                return process.ReadLineFromChildProcess(false);
            } catch (ObjectDisposedException) {
                throw CreateProcessEndedException();
            }
        }

        /// <summary>
        /// Reads a line from the process.
        /// </summary>
        /// <param name="includeNewLine">Whether the line terminator is included in the returned line.</param>
        /// <returns>
        /// The next line from the process output stream, if available. Otherwise, a null value.
        /// </returns>
        /// <exception cref="System.IO.IOException">The process has ended.</exception>
        public string ReadLine(bool includeNewLine) {
            try {
                return process.ReadLineFromChildProcess(includeNewLine);
            } catch (ObjectDisposedException) {
                throw CreateProcessEndedException();
            }
        }

       /// <summary>
       /// Every wrapper uses this single factory, so all ended-process errors share one message and
       /// type.
       /// </summary>
       internal static IOException CreateProcessEndedException()   {
            return new IOException(Res.GetString(Res.ProcessEndedException));
       }

        /// <summary>
        /// Gets an output stream of the process.
        /// </summary>
        /// <returns>A output stream of the process.</returns>
        public Stream GetOutputStream() {
            // Unlike the read and write methods, the three stream getters pass no
            // ObjectDisposedException through the IOException conversion; a disposed shell reaches
            // the caller however the shell itself reports it.
            return process.OutStream;
        }

        /// <summary>
        /// Gets an error message stream of the process.
        /// </summary>
        /// <returns>A error message stream of the process.</returns>
        public Stream GetErrorMessageStream() {
            return process.ErrorMessageStream;
        }

        /// <summary>
        /// Gets an input stream of the process.
        /// </summary>
        /// <returns>A input stream of the process.</returns>
        public Stream GetInputStream() {
            return process.InStream;
        }
    }
}
