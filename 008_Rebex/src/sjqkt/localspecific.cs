/*
 * Implements the SCP exchange over one SSH channel and the upload side of a batch transfer. bobbt
 * sends status bytes and text command lines, parses the server's replies and streams file bodies.
 * It keeps a 2048-byte look-ahead buffer that ReadUntil fills and Receive drains first, so bytes
 * read past a line end are not lost. iztwo holds one command or reply and renders it as text.
 * kcadt walks local files through its base class: it sends a D line when it enters a directory, an
 * E line for each level it leaves, and a C line plus data for each file through bobbt.nelvu. Most
 * upload steps send a command and then require the success reply before going on, and any other
 * reply ends the transfer with an ScpException.
 */
namespace sjqkt
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using Rebex;
    using Rebex.Net;

    /// <summary>
    /// Reads and writes SCP traffic on one SSH channel; text replies and file data share the same
    /// look-ahead buffer, so all reads must go through Receive or ReadUntil rather than the channel
    /// directly.
    /// </summary>
    internal class bobbt
    {
        /// <summary>
        /// Longest reply line ReadUntil can hold; a line with no terminator within 2048 bytes is
        /// rejected as a protocol violation.
        /// </summary>
        private const int MaxMessageLength = 2048;

        private readonly Scp scp;
        private readonly SshChannel channel;
        private rxtkc transferProgressHandler;
        /// <summary>
        /// Look-ahead bytes already taken from the channel but not yet consumed; the valid data
        /// always starts at index 0 and spans bufferLength bytes.
        /// </summary>
        private readonly byte[] buffer;
        private int bufferLength;

        public bobbt(
            Scp scp,
            SshChannel sshChannel,
            rxtkc pto)
        {
            this.scp = scp;
            this.channel = sshChannel;
            this.transferProgressHandler = pto;
            this.buffer = new byte[MaxMessageLength];
        }

        /// <summary>
        /// Sends straight to the channel with no buffering, so each call goes out in the order it
        /// is made.
        /// </summary>
        private void Send(byte[] buf, int offset, int count)
        {
            this.channel.Send(buf, offset, count);
        }

        /// <summary>
        /// Returns at most count bytes, taken from the look-ahead buffer if it holds anything,
        /// otherwise from one channel read; a return of 0 comes only from the channel.
        /// </summary>
        private int Receive(byte[] buf, int offset, int count)
        {
            // Called before each read, as it is before each command sent in eddod.
            this.scp.prscw();

            // Receive from buffer
            int cnt = Math.Min(this.bufferLength, count);
            // Buffered bytes are served on their own, without topping up from the channel.
            // Example: bufferLength 10 and count 4 copies 4 bytes, leaves bufferLength 6 and
            // shifts those 6 to the front.
            if (cnt > 0)
            {
                Array.Copy(this.buffer, 0, buf, offset, cnt);
                this.bufferLength -= cnt;
                // shift buffer
                Array.Copy(this.buffer, cnt, this.buffer, 0, this.bufferLength);
                return cnt;
            }

            // Receive from net
            cnt = this.channel.Receive(buf, offset, count);
            // Data read here bypasses the buffer, so bufferLength stays 0.
            return cnt;
        }

        /// <summary>
        /// Returns the text before the terminator, decoded with scp.Encoding, and drops the
        /// terminator; bytes after it stay buffered for the next Receive or ReadUntil.
        /// </summary>
        private string ReadUntil(char terminator)
        {
            // start marks where newly received bytes begin, so each pass searches only data not
            // yet scanned.
            int start = 0, read;
            do
            {
                // try to find terminator
                int pos = Array.IndexOf<byte>(this.buffer, (byte)terminator, start, this.bufferLength - start);
                if (pos != -1)
                {
                    // Example: buffer "12 a.txt\n" with terminator space gives "12", pos becomes 3
                    // and the 6 bytes "a.txt\n" move to the front.
                    string res = this.scp.Encoding.GetString(this.buffer, 0, pos);
                    pos++;
                    this.bufferLength -= pos;
                    Array.Copy(this.buffer, pos, this.buffer, 0, this.bufferLength);
                    return res;
                }

                // The terminator was not found, repeat receiving
                start = this.bufferLength;
                int left = this.buffer.Length - this.bufferLength;
                // The buffer is full and holds no terminator, so no further read could complete
                // the line.
                if (left == 0)
                    throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);

                // A zero-byte read here means the channel was closed before the terminator arrived.
                read = this.channel.Receive(this.buffer, this.bufferLength, left);
                if (read == 0)
                    throw new ScpException(
                        "The server has closed the connection.",
                        ScpExceptionStatus.ConnectionClosed);
                // The next pass searches only from the old bufferLength onward.
                this.bufferLength += read;
            }
            while (true);
        }

        /// <summary>
        /// Sends a command without the ignoreUnexpectedClose option.
        /// </summary>
        public void cfimb(iztwo command)
        {
            this.eddod(command, false);
        }

        /// <summary>
        /// Status codes go out as a single raw byte, while the C, D, E and T commands go out as a
        /// text line ending in a newline; any other code is refused.
        /// </summary>
        public void eddod(iztwo command, bool ignoreUnexpectedClose)
        {
            this.scp.prscw();

            try
            {
                switch (command.qpfmw)
                {
                    case xlehd.xjnbz: // success
                    case xlehd.yotmh: // warning
                    case xlehd.pyaim: // fatal error
                        // The enum value itself is the wire byte, so no encoding applies.
                        this.Send(new byte[] { (byte)command.qpfmw }, 0, 1);
                        this.scp.etlsg(LogLevel.Info, "Command", iztwo.qotmv(command.qpfmw));
                        break;

                    case xlehd.unrdi: // C - SCP Create File
                    case xlehd.wdfqv: // D - SCP Enter Directory
                    case xlehd.aeomz: // E - SCP Leave Directory
                    case xlehd.jqriw: // T - SCP Set time

                        // aoonl is used only here because iztwo.ToString renders status codes as
                        // "X".
                        byte[] send = command.aoonl(this.scp.Encoding);
                        this.Send(send, 0, send.Length);
                        this.scp.etlsg(LogLevel.Info, "Command", command.ToString());
                        break;

                    // Reached for any command code not listed above, and the
                    // InvalidOperationException is not caught by the SshException handler below.
                    default:
                        throw new InvalidOperationException("Invalid command.");
                }
            }
            catch (SshException)
            {
                // the server may close the connection before all its messages are read
                if (this.channel.State == SshChannelState.Receiving && this.channel.Available > 0)
                    return; // wait till peer closes the connection

                throw;
            }
        }

        /// <summary>
        /// Reads one reply and throws if the channel is already closed.
        /// </summary>
        internal iztwo vsugy()
        {
            return this.ogrha(false);
        }

        /// <summary>
        /// Reads one reply: the first byte picks the kind, and any text that follows is read up to
        /// a space or newline. With falseIfClosed set, a closed channel returns null instead of
        /// throwing.
        /// </summary>
        internal iztwo ogrha(bool falseIfClosed)
        {
            // receive server response
            byte[] cmd = new byte[1];
            int read = 0;
            // Goes through Receive, so a code byte already sitting in the look-ahead buffer is
            // used first.
            read = this.Receive(cmd, 0, 1);

            if (read == 0)
            {
                this.scp.etlsg(LogLevel.Debug, "Info", "Connection closed.");
                if (falseIfClosed)
                    return null;
                throw new ScpException(
                    "The server has closed the connection.",
                    ScpExceptionStatus.ConnectionClosed);
            }

            // The byte is cast to the enum unchecked; unknown values fall to the default branch.
            xlehd status = (xlehd)cmd[0];
            switch (status)
            {
                case xlehd.xjnbz:
                    this.scp.dkyzf(LogLevel.Info, "Response", "{0}", iztwo.qotmv(status));
                    return new iztwo(status);
                // E carries no fields, but the rest of its line is read and dropped so the next
                // reply starts cleanly.
                case xlehd.aeomz:
                    this.ReadUntil((char)0x0a);
                    this.scp.dkyzf(LogLevel.Info, "Response", "{0}", iztwo.qotmv(status));
                    return new iztwo(status);

                // Both codes read the message text up to the newline and throw it as a
                // ProtocolError, so neither ever returns a reply object.
                case xlehd.yotmh: // warnings preventing the transfer from continuing
                case xlehd.pyaim: // the connection must be closed
                    string warning = this.ReadUntil((char)0x0a);
                    this.scp.dkyzf(LogLevel.Info, "Response", "{0}{1}", iztwo.qotmv(status), warning);
                    throw new ScpException(warning, ScpExceptionStatus.ProtocolError);

                case xlehd.unrdi:
                case xlehd.wdfqv:
                    // For a line such as "C0644 12 a.txt\n", with the code byte already read, this
                    // local gets "0644", the size gets "12" and the local named mode gets "a.txt";
                    // the constructor call below passes them in the order mode, size, filename.
                    string filename = this.ReadUntil((char)0x20); // filename
                    string stemp = this.ReadUntil((char)0x20); // size
                    long size;
                    // A size that is not a valid long, including an empty field, ends the transfer
                    // as a protocol violation.
                    if (!long.TryParse(stemp, out size))
                        throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
                    string mode = this.ReadUntil((char)0x0a);
                    iztwo resp = new iztwo(status, filename, size, mode);
                    this.scp.dkyzf(LogLevel.Info, "Response", "{0}", resp.ToString());
                    return resp;

                // For "T100 0 200 0\n" d gets "100" and s gets "200"; the two "0" fields are read
                // and dropped.
                case xlehd.jqriw:
                    string d = this.ReadUntil((char)0x20);
                    this.ReadUntil((char)0x20);
                    long tv_sec, tv_usec;

                    string s = this.ReadUntil((char)0x20);
                    this.ReadUntil((char)0x0a);
                    // Both fields are read before either is parsed, so the whole line is consumed
                    // even when parsing fails.
                    if (!long.TryParse(d, out tv_sec))
                        throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
                    if (!long.TryParse(s, out tv_usec))
                        throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
                    iztwo respS = new iztwo(status, tv_sec, tv_usec);
                    this.scp.dkyzf(LogLevel.Info, "Response", "{0}", respS.ToString());
                    return respS;

                default:
                    this.scp.dkyzf(LogLevel.Info, "Response", "{0}", iztwo.qotmv(status));
                    throw new InvalidOperationException("Invalid command.");
            }
        }

        /// <summary>
        /// Transfers the data from local stream to the remote file specified by remote path.
        /// </summary>
        /// <param name="sLocalPath">The local file path.</param>
        /// <param name="sRemotePath">The remote path to the destination file.</param>
        /// <param name="sFilename">Name of the file to transfer.</param>
        /// <param name="lpsLocalStream">The source stream.</param>
        /// <param name="expectedLength">The expected length of the data to be transferred.</param>
        internal long nelvu(string sLocalPath, string sRemotePath, string sFilename, Stream lpsLocalStream, long expectedLength)
        {
            // Returns the number of bytes sent; with a non-negative expectedLength it equals
            // expectedLength or the method throws.
            long transferred = 0;
            byte[] readBuffer = new byte[8192];

            // Announces the file with mode "0644", the expected length and the bare file name, and
            // the server must reply with success before any data goes out.
            this.cfimb(new iztwo(xlehd.unrdi, "0644", expectedLength, sFilename));

            if (this.vsugy().qpfmw != xlehd.xjnbz)
                throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);

            this.scp.dkyzf(LogLevel.Info, "Info", "Uploading {0} bytes of data.", expectedLength);

            // First progress event, with zero bytes, before any data is sent.
            this.scp.axmwh(ScpTransferState.Uploading, sRemotePath, sLocalPath, false, 0, 0, transferProgressHandler);
            while (true)
            {
                // read remainder of the file
                var len = readBuffer.Length;
                // A negative expectedLength means the length is unknown and the stream is read to
                // its end. Example: expectedLength 20000 with the 8192-byte buffer reads 8192,
                // 8192 and 3616, and then len is 0.
                if (expectedLength >= 0)
                    len = (int)Math.Min(expectedLength - transferred, len);

                if (len > 0)
                {
                    // Reached only while bytes remain; once transferred equals expectedLength, len
                    // is already 0 and the stream is not read again.
                    len = lpsLocalStream.Read(readBuffer, 0, len);

                    // The stream ended before expectedLength bytes were read.
                    if (len == 0 && expectedLength >= 0)
                        throw new ScpException(
                            "Local file changed while uploading.",
                            ScpExceptionStatus.OperationFailure);
                }

                // The end of data: a final progress event with finished set, then a success byte
                // marks the end of the file, and the server must confirm it.
                if (len == 0)
                {
                    this.scp.axmwh(ScpTransferState.Uploading, sRemotePath, sLocalPath, true, transferred, 0, transferProgressHandler);
                    this.cfimb(new iztwo(xlehd.xjnbz));
                    if (this.vsugy().qpfmw != xlehd.xjnbz)
                        throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);

                    return transferred;
                }

                // Only the len bytes just read are sent, even when the buffer is larger.
                this.Send(readBuffer, 0, len);
                this.scp.dkyzf(LogLevel.Verbose, "Command", "({0} bytes)", len);
                transferred += len;

                // Reports the running total and this chunk's size as bytes since the last event.
                this.scp.axmwh(ScpTransferState.Uploading, sRemotePath, sLocalPath, false, transferred, len, transferProgressHandler);
            }
        }

        /// <summary>
        /// Receives exactly command.sayxs bytes of file data into lpsStream, then exchanges success
        /// codes with the server; it returns the byte count.
        /// </summary>
        internal long umcdy(string remotePath, string localPath, iztwo command, Stream lpsStream)
        {
            long transferred = 0;
            byte[] readBuffer = new byte[16384];
            int read = 0;
            // Each pass raises a progress event reporting the previous chunk before reading the
            // next one, so the last chunk is reported in the finished event. Example: size 40000
            // reads 16384, 16384 and 7232 if each Receive fills its request; Receive may return
            // less, which only adds passes.
            do
            {
                // A size of 0 leaves at once with a single finished event and writes nothing.
                long left = command.sayxs - transferred;
                if (left == 0)
                {
                    this.scp.axmwh(ScpTransferState.Downloading, remotePath, localPath, true, transferred, read, transferProgressHandler);
                    break;
                }

                this.scp.axmwh(ScpTransferState.Downloading, remotePath, localPath, false, transferred, read, transferProgressHandler);

                // Never asks for more than remains, so bytes past the file body stay on the
                // channel for the status reply read below.
                read = (int)Math.Min(left, readBuffer.Length);
                read = Receive(readBuffer, 0, read);
                // The channel closed before the announced size arrived.
                if (read == 0)
                {
                    this.scp.etlsg(LogLevel.Debug, "Info", "Connection closed.");
                    throw new ScpException(
                        "The server has closed the connection.",
                        ScpExceptionStatus.ConnectionClosed);
                }

                this.scp.dkyzf(LogLevel.Verbose, "Response", "({0} bytes)", read);

                transferred += read;

                lpsStream.Write(readBuffer, 0, read);
            } while (true);

            // The server sends its status after the data, and success is required before the
            // client sends its own.
            if (this.vsugy().qpfmw != xlehd.xjnbz)
                throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);

            // The local success byte follows the server's, the reverse of the order nelvu uses.
            this.cfimb(new iztwo(xlehd.xjnbz));
            return transferred;
        }

        #region Misc.
        /// <summary>
        /// Shuts down the channel; no further commands can be sent after this.
        /// </summary>
        public void oltwy()
        {
            // close the SSH channel
            this.channel.Shutdown();
        }
        #endregion
    }

    /// <summary>
    /// One SCP command or reply. Each constructor accepts only the codes that use its fields and
    /// throws ArgumentException for the others, so fields a code doesn't use keep their defaults.
    /// </summary>
    internal class iztwo
    {
        private readonly xlehd cmd;
        private readonly string mode;
        private readonly long size;
        private readonly string filename;
        private readonly long timeSec;
        private readonly long timeUSec;
        private readonly string message;

        public string ynjwr
        {
            get { return this.message; }
        }

        /// <summary>
        /// Converts the first timestamp as seconds after the Unix epoch in UTC.
        /// </summary>
        public DateTime osfwg
        {
            get { return FromUnix(this.timeSec); }
        }

        /// <summary>
        /// Converts timeUSec the same way as a count of seconds; ogrha fills it from the third
        /// field of a T line.
        /// </summary>
        public DateTime pwsld
        {
            get { return FromUnix(this.timeUSec); }
        }

        public xlehd qpfmw
        {
            get { return this.cmd; }
        }

        public string nchhe
        {
            get { return this.mode; }
        }

        public long sayxs
        {
            get { return this.size; }
        }

        public string wjvly
        {
            get { return this.filename; }
        }

        ///<summary>
        /// Creates a command object.
        /// </summary>
        /// <param name="command">SCP command code. Must not be <see cref='ScpCommand.CreateFile'/> or <see cref='ScpCommand.CreateDirectory'/>.</param>
        /// <remarks><para>Only parameterless commands are supported.</para>
        /// </remarks>
        public iztwo(xlehd command)
        {
            // Only the xjnbz and aeomz codes may be built without fields.
            switch (command)
            {
                case xlehd.xjnbz:
                case xlehd.aeomz:
                    this.cmd = command;
                    break;

                default:
                    throw new ArgumentException("Expected value is ScpCommand.SetSuccess or ScpCommand.FinishDirectory", "command");
            }
        }

        ///<summary>
        /// Creates a command object.
        /// </summary>
        /// <param name="command">SCP command code. Must be <see cref='ScpCommand.SetWarning'/> or <see cref='ScpCommand.SetFatalError'/>.</param>
        /// <param name="message">Message string.</param>
        public iztwo(xlehd command, string message)
        {
            if (command != xlehd.yotmh && command != xlehd.pyaim)
                throw new ArgumentException("Expected value is ScpCommand.SetWarning or ScpCommand.SetFatalError", "command");

            if (message == null)
                throw new ArgumentNullException("message");

            this.cmd = command;
            this.message = message;
        }

        ///<summary>
        /// Creates a command object.
        /// </summary>
        /// <param name="command">SCP command code. Must be <see cref='ScpCommand.CreateFile'/> or <see cref='ScpCommand.CreateDirectory'/>.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="size">The size.</param>
        /// <param name="filename">The filename.</param>
        public iztwo(xlehd command, string mode, long size, string filename)
        {
            if (command != xlehd.unrdi && command != xlehd.wdfqv)
                throw new ArgumentException("Expected value is ScpCommand.CreateFile or ScpCommand.CreateDirectory", "command");

            if (mode == null)
                throw new ArgumentNullException("mode");

            if (filename == null)
                throw new ArgumentNullException("filename");

            this.cmd = command;
            this.mode = mode;
            this.size = size;
            this.filename = filename;
        }

        ///<summary>
        /// Creates a command object.
        /// </summary>
        /// <param name="command">SCP command code. Must be <see cref='ScpCommand.SetTime'/>.</param>
        /// <param name="tv_sec">Seconds since the Epoch.</param>
        /// <param name="tv_usec">Microseconds.</param>
        public iztwo(xlehd command, long tv_sec, long tv_usec)
        {
            if (command != xlehd.jqriw)
                throw new ArgumentException("Expected value is ScpCommand.SetTime", "command");

            this.cmd = command;
            this.timeSec = tv_sec;
            this.timeUSec = tv_usec;
        }


        /// <summary>
        /// Example: 86400 gives midnight UTC one day after the Unix epoch. Values beyond the
        /// DateTime range make AddSeconds throw.
        /// </summary>
        private static DateTime FromUnix(long secondsSince1970Utc)
        {
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return dt.AddSeconds(secondsSince1970Utc);
        }

        /// <summary>
        /// Returns the representation of the instance of this <see cref='iztwo'/> class in bytes array.
        /// </summary>
        /// <param name="e">An <see cref="Encoding"/> object.</param>
        /// <returns>Array of bytes that represents the current <see cref='iztwo'>ScpCommand</see> object.</returns>
        public byte[] aoonl(Encoding e)
        {
            // The newline ends the command line; for a status code ToString gives "X", which is
            // why eddod does not use this for those codes.
            string cmd = this.ToString() + "\n";
            return e.GetBytes(cmd);
        }

        /// <summary>
        /// Returns string representation of the <see cref="xlehd"/>  for SCP commands.
        /// </summary>
        /// <param name="command">Parameterless SCP code (D, E and C omitted).</param>
        /// <returns>String representation for the command.</returns>
        public static string qotmv(xlehd command)
        {
            // The success code prints as "OK" rather than as its byte.
            if (command == xlehd.xjnbz)
                return "OK";

            int byteCommand = (byte)command;
            // Bytes outside the printable 33 to 126 range go through okgsh.hbwtj with a two-digit
            // hex pattern; a printable byte such as 67 returns "C".
            if (byteCommand <= 32 || byteCommand >= 127)
                return okgsh.hbwtj("({0:X2})", byteCommand);

            return ((char)byteCommand).ToString();
        }


        ///<summary>
        /// Creates string representation for the command. 
        /// </summary>
        /// <returns>String representation of the SCP command.</returns>
        public override string ToString()
        {
            // Builds the text line without its newline; aoonl appends it.
            switch (this.cmd)
            {
                case xlehd.wdfqv: // directory
                    // Example: mode "0755" and name "." give "D0755 0 .", since a directory line
                    // always carries size 0.
                    return "D" + this.mode + " 0 " + this.filename;

                case xlehd.unrdi: // file
                    // Example: mode "0644", size 12 and name "a.txt" give "C0644 12 a.txt".
                    return "C" + this.mode + " " + this.size.ToString() + " " + this.filename;

                case xlehd.jqriw:
                    // This writes the T line with each timestamp followed by a 0 microsecond
                    // field. The first timestamp goes first, and the line ends right after the last
                    // field.
                    return "T" + this.timeSec.ToString() + " 0 " + this.timeUSec.ToString() + " 0";

                case xlehd.aeomz:
                    return "E";

                default:
                    return "X";
            }
        }
    }
}


namespace sjqkt
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Rebex.IO;
    using Rebex.Net;

    /// <summary>
    /// Scanner for a single file only.
    /// </summary>
    internal class zlftn : bcpcd
    {
        /// <summary>
        /// Passes the single path to the base class with recursive traversal for an upload, and no
        /// FileSet.
        /// </summary>
        public zlftn(string filename)
           : base((FileSet)null)
        {
            this.assgl(filename, TraversalMode.Recursive, TransferAction.Uploading);
        }

        /// <summary>
        /// Uses '/' alone as the separator, with "/" as the root, matching the paths kcadt compares
        /// in xizei.
        /// </summary>
        protected override char[] jretc => new[] { '/' };

        protected override string fisrl => "/";
    }

    /// <summary>
    /// Processor of files to upload
    /// </summary>
    internal class kcadt : gcvjy
    {
        /// <summary>
        /// Uploads files through the base class's traversal, turning its directory and file
        /// callbacks into D, C and E commands sent on the protocol object.
        /// </summary>
        private readonly Scp scp;
        private readonly bobbt protocol;
        /// <summary>
        /// Holds the parent of each directory a D line was sent for; every entry still here must be
        /// matched by one E line.
        /// </summary>
        private readonly Stack<string> directoryStack;
        private rxtkc transferProgressHandler;
        /// <summary>
        /// Remote directory the protocol stream is in, always ending in '/' and starting from "/".
        /// </summary>
        private string currentDirectory;
        /// <summary>
        /// Destination given to qmwuq, combined with item paths through psqyn for progress reports.
        /// </summary>
        private string remotePath;
        private readonly char[] emptyArray = new char[0];

        /// <summary>
        /// Initializes a new instance of the <see cref="kcadt"/> class.
        /// </summary>
        /// <param name="scp">The Scp object.</param>
        /// <param name="stream">The stream.</param>
        /// <param name="pto">The transfer progress handler.</param>
        public kcadt(Scp scp, bobbt stream, rxtkc pto)
        {
            this.scp = scp;
            this.protocol = stream;
            this.transferProgressHandler = pto;

            this.directoryStack = new Stack<string>();
            this.currentDirectory = "/";
        }

        /// <summary>
        /// Sends the whole upload for one local path; all D lines sent during the walk are closed
        /// by the loop at the end, so the server ends back at its starting level.
        /// </summary>
        public void qmwuq(string lpszLocalPath, string remotePath)
        {
            this.remotePath = remotePath;

            // When nfjsr.pwikt holds for the path and the setting is on, a D line for "." wraps
            // the upload, and the pushed "/" makes the final loop send the matching E.
            if (nfjsr.pwikt(lpszLocalPath) && this.scp.Settings.EnablePutFilesRemotePathWorkaround)
            {
                this.directoryStack.Push(this.currentDirectory); // should be always "/"
                this.SendDirectory(".");
            }

            // Runs the base walk on a single-path scanner rooted at "/"; it calls xizei for each
            // directory and wpkzg for each file.
            this.tgdfv(TransferAction.Uploading, new zlftn(lpszLocalPath), "/", TransferMethod.Copy, MoveMode.All, LinkProcessingMode.FollowLinks, ActionOnExistingFiles.ThrowException, null);

            // Sends one E line for each directory still open when the walk ends.
            while (this.directoryStack.Count > 0)
                this.LeaveDirectory();
        }

        protected override string cklav(string filename)
        {
            return wasat.gtfax(filename, this.xsquc, true, true);
        }

        /// <summary>
        /// Returns no destination information for any file.
        /// </summary>
        protected override jzihk cwuxn(string lpszFilename, jzihk fileDstInfo)
        {
            return null;
        }

        #region Sending
        /// <summary>
        /// Decreases the depth of the current directory by one.
        /// </summary>
        private void LeaveDirectory()
        {
            // The E line goes out and must be confirmed before the stack is popped.
            this.SendEndOfDirectory();

            this.currentDirectory = this.directoryStack.Pop();
        }

        /// <summary>
        /// Sends information about the directory and increses the depth.
        /// </summary>
        /// <param name="directoryName">Name of the directory.</param>
        private void SendDirectory(string directoryName)
        {
            // Directories are always announced with mode "0755" and size 0, and the server must
            // answer with success.
            this.protocol.cfimb(new iztwo(xlehd.wdfqv, "0755", 0L, directoryName));
            if (this.protocol.vsugy().qpfmw != xlehd.xjnbz)
                throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
        }

        /// <summary>
        /// Sends end-of-directory notification.
        /// </summary>
        private void SendEndOfDirectory()
        {
            this.protocol.cfimb(new iztwo(xlehd.aeomz));
            if (this.protocol.vsugy().qpfmw != xlehd.xjnbz)
                throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
        }
        #endregion

        #region IO

        /// <summary>
        /// Climbs out of open directories until dirPtr lies under the current one, then enters it.
        /// Example: with currentDirectory "/a/b/" and dirPtr "/a/c", one E line is sent, making it
        /// "/a/", then "/a/" is pushed, the current directory becomes "/a/c/" and "D0755 0 c" is
        /// sent.
        /// </summary>
        protected override void xizei(string dirPtr)
        {
            string filename = Path.GetFileName(dirPtr);

            // get directory structure to descend to the directory
            while (true)
            {
                // The trailing '/' on currentDirectory keeps a sibling that shares a prefix, such
                // as "/a/bc" under "/a/b/", from matching.
                if (dirPtr.StartsWith(this.currentDirectory, StringComparison.Ordinal))
                {
                    this.directoryStack.Push(this.currentDirectory);
                    // Only the last path segment is appended, so each new directory must be a
                    // direct child of the one matched.
                    this.currentDirectory += filename + "/";
                    break;
                }
                else
                {
                    this.LeaveDirectory();
                }
            }

            this.SendDirectory(filename);
        }

        /// <summary>
        /// Opens the local file, disposes it afterwards, and sends it with the stream's length as
        /// the expected length, so a file that shrinks while it is read makes nelvu throw.
        /// </summary>
        protected override long wpkzg(jzihk jDownloadedBytes, jzihk fileSrcInfo, string localPath, string remotePath, bool resumeSupported)
        {
            string filename = Path.GetFileName(remotePath);

            // The C line carries only the file name, since the server is already in the right
            // directory; the full path from psqyn goes into the progress events.
            using (Stream lpsFile = nfjsr.gyujh(localPath))
                return this.protocol.nelvu(localPath, this.psqyn(this.remotePath, remotePath, false), filename, lpsFile, lpsFile.Length);
        }
        #endregion

        #region Configuration
        /// <summary>
        /// Fixed configuration for this processor: '/' separators for both sides and the constant
        /// answers given below.
        /// </summary>
        protected override bool jzwjp => false;

        protected override bool qnexs => false;

        protected override char beize => '/';

        protected override char rtwaj => '/';

        protected override char[] icuec => this.emptyArray;

        protected override bool qmvcn() => true;

        #endregion

        #region Abstract instance methods

        protected override object yrccy => null;

        #endregion

        #region Abstract pure virtual features
        protected override bool itsnw => false;

        protected override bool gdslc => false;

        protected override bool rylai => false;
        #endregion

        #region Abstract not usable methods

        /// <summary>
        /// Not supported here; calling any of these throws NotSupportedException.
        /// </summary>
        protected override void jzize(TraversingState ts, neeme tinfo)
        {
            throw new NotSupportedException();
        }

        protected override void lgzkf(
            TransferProgressState pgs,
            neeme tinfo,
            long lBytesTransferred, int lBytesSinceLastEvent)
        {
            throw new NotSupportedException();
        }

        protected override void qndfp(DeleteProgressState dgs, neeme tinfo)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// After the base handling, batch progress is reported only when scp.wshnp is set, and only
        /// for the put, enter-directory and leave-directory operations.
        /// </summary>
        protected override void zxead(tnjoy action)
        {
            base.zxead(action);

            if (!this.scp.wshnp)
                return;

            // The action value is cast directly to the public enum, so both enums must keep the
            // same numeric values.
            var xfer = (ScpBatchTransferOperation)action;
            switch (xfer)
            {
                // A missing LastWriteTime is reported as DateTime.MinValue, and the remote path is
                // built from the qmwuq destination through psqyn.
                case ScpBatchTransferOperation.Put:
                case ScpBatchTransferOperation.PutDirectoryEntering:
                case ScpBatchTransferOperation.PutDirectoryLeaving:
                    //request for xfer end notification
                    this.scp.ssrse(
                        ScpTransferState.Uploading,
                        xfer,
                        psqyn(this.remotePath, ucbaw.vgaqj, false),
                        ucbaw.vmkfm,
                        ucbaw.Item.Length,
                        ucbaw.Item.LastWriteTime.HasValue ? ucbaw.Item.LastWriteTime.Value : DateTime.MinValue,
                        ucbaw.uqfxt,
                        ucbaw.ottps,
                        ucbaw.urhjl,
                        this.transferProgressHandler);
                    break;
            }
        }

        #endregion

        #region Abstract actions callback

        protected override void pmklc(yzqze remoteDirActionData, jzihk pLocalSelectedByMaskEntries, jzihk pRemoteSelectedByMaskEntries)
        {
        }

        protected override void gvwhs()
        {
        }
        #endregion

        #region Exceptions

        /// <summary>
        /// Wraps the original exception as the inner exception, with status OperationFailure.
        /// </summary>
        protected override Exception cqjwy(Exception origEx)
        {
            return new ScpException(origEx.Message, origEx, ScpExceptionStatus.OperationFailure);
        }

        protected override Exception wogkq(string message)
        {
            return new ScpException(message, ScpExceptionStatus.OperationFailure);
        }

        /// <summary>
        /// Builds the exception from the message alone, with status OperationFailure.
        /// </summary>
        protected override Exception viwuk(string message, Exception origEx, TransferProblemType problemType)
        {
            return new ScpException(message, ScpExceptionStatus.OperationFailure);
        }

        #endregion

        #region ABSTRACT UNUSED INSTANCE METHODS

        /// <summary>
        /// Download, resume and remote-listing paths don't apply to this upload processor and throw
        /// NotSupportedException.
        /// </summary>
        protected override long wbron(jzihk jDownloadedBytes, jzihk fileSrcInfo, string localPath, string remotePath, long offset, long length)
        {
            throw new NotSupportedException();
        }
        protected override long xcfat(jzihk jDownloadedBytes, jzihk fileSrcInfo, string localPath, string remotePath, bool resumeSupported)
        {
            throw new NotSupportedException();
        }
        protected override long dhfzx(jzihk jDownloadedBytes, jzihk fileSrcInfo, string localPath, string remotePath, long lByteOffset, long lLength)
        {
            throw new NotSupportedException();
        }

        protected override void vspyh(jzihk fileDstInfo, string localDirectory)
        {
            throw new NotSupportedException();
        }

        protected override jzihk vweqt(string curDir, bool fileOwnerAsserted, jzihk featureDownloadedBytes)
        {
            throw new NotSupportedException();
        }

        protected override int ijrsu(pnstg fileType, bool knownExist)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
