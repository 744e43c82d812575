/*
 * Gives user code a console for a shell session. The session user, the pseudo-terminal flag and
 * the current path are fixed at construction, and reads and writes are forwarded to the underlying
 * ShellProcess. Each read, write and clear method turns an ObjectDisposedException from the
 * process into the IOException built by CreateClosedException, so callers see a single exception
 * type once the process is closed. The stream getters return the process's streams directly
 * without that translation.
 */
using Rebex;
using System.IO;
namespace Rebex.FileServer {
public class ShellConsole {
        private readonly ShellProcess process;
        private readonly SessionContext context;
        private readonly bool hasPseudoTerminal;
        private readonly string currentPath;
        internal ShellConsole(ShellProcess process, SessionContext context, bool hasPseudoTerminal, string currentPath) {
            this.process = process;
            this.context = context;
            this.hasPseudoTerminal = hasPseudoTerminal;
            this.currentPath = currentPath;
        }
        /// <summary>
        /// The as cast yields null when the context's user is not a ServerUser.
        /// </summary>
        public ServerUser User {
            get {
                return (this.context.User as ServerUser);
            }
        }
        public bool HasPseudoTerminal {
            get {
                return this.hasPseudoTerminal;
            }
        }
        public string CurrentPath {
            get {
                return this.currentPath;
            }
        }
        public void Clear() {
            try {
                this.process.Clear();
            }
            catch (ObjectDisposedException) {
                throw CreateClosedException();
            }
        }
        /// <summary>
        /// The format string and arguments reach the process unchanged; formatting happens there.
        /// </summary>
        public void Write(string format, params object[] arg) {
            try {
                this.process.Write(format, arg);
            }
            catch (ObjectDisposedException) {
                throw CreateClosedException();
            }
        }
        public void WriteLine(string format, params object[] arg) {
            try {
                this.process.WriteLine(format, arg);
            }
            catch (ObjectDisposedException) {
                throw CreateClosedException();
            }
        }
        public void Write(object data) {
            try {
                this.process.Write(data);
            }
            catch (ObjectDisposedException) {
                throw CreateClosedException();
            }
        }
        public void WriteLine(object value) {
            try {
                this.process.WriteLine(value);
            }
            catch (ObjectDisposedException) {
                throw CreateClosedException();
            }
        }
        public void WriteLine() {
            try {
                this.process.WriteLine();
            }
            catch (ObjectDisposedException) {
                throw CreateClosedException();
            }
        }
        /// <summary>
        /// The nullable result from the process is returned as is.
        /// </summary>
        public char? ReadKey() {
            try {
                return this.process.ReadKey();
            }
            catch (ObjectDisposedException) {
                throw CreateClosedException();
            }
        }
        /// <summary>
        /// Same as ReadLine(false): the break signal is not caught.
        /// </summary>
        public string ReadLine() {
            try {
                return this.process.ReadLine(false);
            }
            catch (ObjectDisposedException) {
                throw CreateClosedException();
            }
        }
        /// <summary>
        /// The flag is passed straight to the process, which decides how a break signal ends the
        /// read.
        /// </summary>
        public string ReadLine(bool catchBreakSignal) {
            try {
                return this.process.ReadLine(catchBreakSignal);
            }
            catch (ObjectDisposedException) {
                throw CreateClosedException();
            }
        }
        /// <summary>
        /// Returns the exception rather than throwing it, so call sites write "throw
        /// CreateClosedException()". Being internal and static, it lets other types in the assembly
        /// produce the same closed-console error.
        /// </summary>
        internal static IOException CreateClosedException() {
            return new IOException(global::b.q(20628));
        }
        /// <summary>
        /// Unlike the read and write methods, this and the next two getters do not translate
        /// ObjectDisposedException; whatever the property access throws reaches the caller
        /// unchanged.
        /// </summary>
        public Stream GetInputStream() {
            return this.process.InputStream;
        }
        public Stream GetOutputStream() {
            return this.process.OutputStream;
        }
        public Stream GetErrorStream() {
            return this.process.ErrorStream;
        }
    }
}
