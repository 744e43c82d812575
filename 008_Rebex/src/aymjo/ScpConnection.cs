/*
 * Carries out the byte-level SCP exchange over one SshChannel: it sends command lines, parses
 * server replies and streams file bodies in either direction. ReadToken reads ahead into a shared
 * 2048-byte buffer, and ReceiveRaw drains whatever is left there before it touches the channel, so
 * header parsing and file data consume one ordered byte stream. An upload sends a header, waits
 * for a zero acknowledgment, sends the body, then trades zero acknowledgments. A download expects
 * the caller to have already read the header with ReadResponse, and it finishes by reading the
 * server's acknowledgment before sending its own. Progress is passed to scp.wijpv together with
 * the TransferContext given at construction.
 */
#pragma warning disable 1591
namespace aymjo
{
	using System;
	using System.IO;
	using Rebex;
	using Rebex.Net;
	internal class ScpConnection
	{
        private const int BufferSize = 2048;

        private readonly Scp scp;

        private readonly SshChannel channel;

        private TransferContext context;

        /// <summary>
        /// Read-ahead store filled by ReadToken: bytes 0 to bufferedCount-1 have been received but
        /// not yet consumed, and its 2048-byte size caps the length of any single header token.
        /// </summary>
        private readonly byte[] buffer;

        private int bufferedCount;

        public ScpConnection(Scp scp, SshChannel channel, TransferContext context)
        {
            this.scp = scp;
            this.channel = channel;
            this.context = context;
            buffer = new byte[2048];
        }

        private void SendRaw(byte[] data, int offset, int count)
        {
            channel.Send(data, offset, count);
        }

        /// <summary>
        /// Returns up to count bytes, taken from buffer when it holds leftovers and otherwise from
        /// the channel, never both in one call. Example: after the byte C, the rest "0644 5
        /// a\nHELLO" arrives in one chunk, and ReadToken consumes up to the newline. That leaves 5
        /// bytes buffered, so the next call with count 16384 returns those 5 without reading the
        /// channel.
        /// </summary>
        private int ReceiveRaw(byte[] data, int offset, int count)
        {
            scp.fikfj();
            int read = Math.Min(bufferedCount, count);
            if (read > 0)
            {
                Array.Copy(buffer, 0, data, offset, read);
                bufferedCount -= read;
                // Shift the unread tail to the front so the buffer always starts with the next
                // unconsumed byte.
                Array.Copy(buffer, read, buffer, 0, bufferedCount);
                return read;
            }
            // A zero return here means the channel reached its end, which callers report as the
            // server closing.
            read = channel.Receive(data, offset, count);
            return read;
        }

        /// <summary>
        /// Returns the text before the next delimiter, decoded with scp.Encoding, and also consumes
        /// the delimiter; bytes after it stay in buffer for later ReadToken or ReceiveRaw calls.
        /// </summary>
        private string ReadToken(char delimiter)
        {
            int start = 0;
            while (true)
            {
                // start skips bytes already scanned in an earlier pass, so after each refill only
                // the newly received bytes are searched.
                for (int i = start; i < bufferedCount; i++)
                {
                    if (buffer[i] == delimiter)
                    {
                        string token = scp.Encoding.GetString(buffer, 0, i);
                        i++;
                        bufferedCount -= i;
                        Array.Copy(buffer, i, buffer, 0, bufferedCount);
                        return token;
                    }
                }
                start = bufferedCount;
                int free = buffer.Length - bufferedCount;
                // A full buffer with no delimiter means the token would exceed 2048 bytes; the
                // loop exits to the protocol-violation exception below.
                if (free == 0)
                {
                    break;
                }
                int received = channel.Receive(buffer, bufferedCount, free);
                // End of stream in the middle of a token is reported as a closed connection rather
                // than returned as a partial token.
                if (received == 0)
                {
                    scp.rdovz(LogLevel.Debug, "Info", "Connection closed.");
                    throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
                }
                bufferedCount += received;
            }
            throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
        }

        public void SendCommand(ScpMessage message)
        {
            SendCommand(message, false);
        }

        /// <summary>
        /// Single-byte commands (default, srxhk and jjflb) go out as their raw enum byte, with no
        /// text or newline. The four header commands go out as their ToString text plus a newline,
        /// through ToBytes. Any other value throws InvalidOperationException before anything is
        /// sent.
        /// </summary>
        public void SendCommand(ScpMessage message, bool option)
        {
            scp.fikfj();
            try
            {
                byte[] data;
                switch (message.Command)
                {
                    case default(bqvzy):
                    case bqvzy.srxhk:
                    case bqvzy.jjflb:
                        SendRaw(new byte[]
                        {
                            (byte)message.Command
                        }, 0, 1);
                        scp.rdovz(LogLevel.Info, "Command", ScpMessage.FormatCommand(message.Command));
                        return;
                    case bqvzy.yvhur:
                    case bqvzy.rszwy:
                    case bqvzy.zwumk:
                    case bqvzy.ghbgx:
                        break;
                    default:
                        throw new InvalidOperationException("Invalid command.");
                }
                data = message.ToBytes(scp.Encoding);
                SendRaw(data, 0, data.Length);
                scp.rdovz(LogLevel.Info, "Command", message.ToString());
            }
            catch (SshException)
            {
                // When the send fails but the channel is already closed and still holds unread
                // bytes, the exception is dropped so that a following ReadResponse can still read
                // what the server sent.
                if (channel.State == SshChannelState.Closed && channel.Available > 0)
                {
                    return;
                }
                throw;
            }
        }

        internal ScpMessage ReadResponse()
        {
            return ReadResponse(false);
        }

        /// <summary>
        /// Reads one command byte and then, depending on it, the rest of its line. A zero-length
        /// read returns null, or throws when throwOnClose is true. The parameterless overload
        /// passes false, so its callers get null when the stream has ended.
        /// </summary>
        internal ScpMessage ReadResponse(bool throwOnClose)
        {
            byte[] data = new byte[1];
            if (ReceiveRaw(data, 0, 1) == 0)
            {
                scp.rdovz(LogLevel.Debug, "Info", "Connection closed.");
                if (throwOnClose)
                {
                    throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
                }
                return null;
            }
            // Any received byte is cast; values outside the handled commands reach the default
            // branch and throw after being logged.
            bqvzy command = (bqvzy)data[0];
            switch (command)
            {
                case default(bqvzy):
                    scp.bctxa(LogLevel.Info, "Response", "{0}", new object[]
                    {
                        ScpMessage.FormatCommand(command)
                    });
                    return new ScpMessage(command);
                case bqvzy.srxhk:
                case bqvzy.jjflb:
                    {
                        // Error replies carry text up to the newline, and that text becomes the
                        // ScpException message, so these branches never return.
                        string errorMessage = ReadToken('\n');
                        scp.bctxa(LogLevel.Info, "Response", "{0}{1}", new object[]
                        {
                            ScpMessage.FormatCommand(command),
                            errorMessage
                        });
                        throw new ScpException(errorMessage, ScpExceptionStatus.ProtocolError);
                    }
                case bqvzy.yvhur:
                case bqvzy.rszwy:
                    {
                        // Header lines are split as mode, space, length, space, name up to the
                        // newline, matching ScpMessage.ToString. For example, "C0644 20000 a
                        // b.txt" gives mode 0644, length 20000 and file name "a b.txt", since the
                        // last token runs to the newline.
                        string mode = ReadToken(' ');
                        long length;
                        if (!long.TryParse(ReadToken(' '), out length))
                        {
                            throw new ScpException("Unparsable server response.",
                                ScpExceptionStatus.ServerProtocolViolation);
                        }
                        string fileName = ReadToken('\n');
                        ScpMessage createMessage = new ScpMessage(command, mode, length, fileName);
                        scp.bctxa(LogLevel.Info, "Response", "{0}", new object[]
                        {
                            createMessage
                        });
                        return createMessage;
                    }
                case bqvzy.zwumk:
                    // The rest of the end line is read and discarded so the next read starts at
                    // the following command byte.
                    ReadToken('\n');
                    scp.bctxa(LogLevel.Info, "Response", "{0}", new object[]
                    {
                        ScpMessage.FormatCommand(command)
                    });
                    return new ScpMessage(command);
                case bqvzy.ghbgx:
                    {
                        // Time lines hold four fields: modified, an ignored field, accessed, and
                        // another ignored field. All four are consumed before parsing, and only
                        // the first and third are kept.
                        string modifiedText = ReadToken(' ');
                        ReadToken(' ');
                        string accessedText = ReadToken(' ');
                        ReadToken('\n');
                        long modified;
                        long accessed;
                        if (!long.TryParse(modifiedText, out modified))
                        {
                            throw new ScpException("Unparsable server response.",
                                ScpExceptionStatus.ServerProtocolViolation);
                        }
                        if (!long.TryParse(accessedText, out accessed))
                        {
                            throw new ScpException("Unparsable server response.",
                                ScpExceptionStatus.ServerProtocolViolation);
                        }
                        ScpMessage timeMessage = new ScpMessage(command, modified, accessed);
                        scp.bctxa(LogLevel.Info, "Response", "{0}", new object[]
                        {
                            timeMessage
                        });
                        return timeMessage;
                    }
                default:
                    scp.bctxa(LogLevel.Info, "Response", "{0}", new object[]
                    {
                        ScpMessage.FormatCommand(command)
                    });
                    throw new InvalidOperationException("Invalid command.");
            }
        }

        /// <summary>
        /// Sends one file: a header with mode 0644, the given length and fileName, then the body
        /// from source, then a zero byte, and each step requires a default acknowledgment. Returns
        /// the number of body bytes sent.
        /// </summary>
        internal long UploadFile(string localPath, string remotePath, string fileName, Stream source, long length)
        {
            long total = 0L;
            byte[] data = new byte[8192];
            SendCommand(new ScpMessage(bqvzy.yvhur, "0644", length, fileName));
            if (ReadResponse().Command != default(bqvzy))
            {
                throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
            }
            scp.bctxa(LogLevel.Info, "Info", "Uploading {0} bytes of data.", new object[]
            {
                length
            });
            // Progress is reported with false and 0 before the body, with the running total and
            // chunk size after each chunk, and with true after the loop.
            scp.wijpv(ScpTransferState.Uploading, remotePath, localPath, false, 0L, 0, context);
            while (true)
            {
                int count = data.Length;
                if (length >= 0L)
                {
                    // With a non-negative length, each read is capped at what is still owed. For
                    // example, length 20000 gives reads of 8192, 8192 and 3616; count then becomes
                    // 0 and the loop ends without another read.
                    count = (int)Math.Min(length - total, count);
                }
                if (count > 0)
                {
                    count = source.Read(data, 0, count);
                    // The source running dry before length bytes have been read means the file
                    // shrank after its size was taken.
                    if (count == 0 && length >= 0L)
                    {
                        throw new ScpException("Local file changed while uploading.",
                            ScpExceptionStatus.OperationFailure);
                    }
                }
                if (count == 0)
                {
                    break;
                }
                SendRaw(data, 0, count);
                scp.bctxa(LogLevel.Verbose, "Command", "({0} bytes)", new object[]
                {
                    count
                });
                total += count;
                scp.wijpv(ScpTransferState.Uploading, remotePath, localPath, false, total, count, context);
            }
            scp.wijpv(ScpTransferState.Uploading, remotePath, localPath, true, total, 0, context);
            // A zero byte after the body ends the file, and the server must answer with its own
            // zero byte.
            SendCommand(new ScpMessage(default(bqvzy)));
            if (ReadResponse().Command != default(bqvzy))
            {
                throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
            }
            return total;
        }

        /// <summary>
        /// Receives a file body whose size comes from header, which the caller has already read
        /// through ReadResponse; writes it to target and returns the byte count.
        /// </summary>
        internal long DownloadFile(string remotePath, string localPath, ScpMessage header, Stream target)
        {
            long total = 0L;
            byte[] data = new byte[16384];
            int count = 0;
            while (true)
            {
                long remaining = header.Length - total;
                // Once nothing is owed, the final progress call is made with true; a zero-length
                // header reaches this on the first pass without any read.
                if (remaining == 0)
                {
                    scp.wijpv(ScpTransferState.Downloading, remotePath, localPath, true, total, count, context);
                    break;
                }
                // Progress is reported before each read with the size of the previous chunk, which
                // is 0 on the first pass.
                scp.wijpv(ScpTransferState.Downloading, remotePath, localPath, false, total, count, context);
                count = (int)Math.Min(remaining, data.Length);
                // ReceiveRaw may return fewer bytes than asked, so remaining is recomputed on
                // every pass.
                count = ReceiveRaw(data, 0, count);
                if (count == 0)
                {
                    scp.rdovz(LogLevel.Debug, "Info", "Connection closed.");
                    throw new ScpException("The server has closed the connection.",
                        ScpExceptionStatus.ConnectionClosed);
                }
                scp.bctxa(LogLevel.Verbose, "Response", "({0} bytes)", new object[]
                {
                    count
                });
                total += count;
                target.Write(data, 0, count);
            }
            // After the body the server sends its status byte, and only after reading it does this
            // side send its own zero byte, the reverse of the order used in UploadFile.
            if (ReadResponse().Command != default(bqvzy))
            {
                throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
            }
            SendCommand(new ScpMessage(default(bqvzy)));
            return total;
        }

        public void Shutdown()
        {
            channel.Shutdown();
        }
	}
}
