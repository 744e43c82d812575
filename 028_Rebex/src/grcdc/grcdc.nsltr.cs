/*
 * Reads CR LF terminated lines from a channel into a fixed 2048-byte buffer, decodes them with the
 * current Encoding and logs each one. Bytes that follow a returned line are moved to the start of
 * the buffer and counted in bufferedCount. Each ReadLineAsync call therefore first looks for a
 * complete line already held before reading more. Exceptions from the channel read are turned into
 * a status, and end of stream or an unclassified error sets IsClosed.
 */
namespace grcdc
{
    using System;
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;
    
    class ControlLineReader
    {
        private const int BufferSize = 2048;

        private readonly xlind channel;

        private readonly ArraySegment<byte> buffer;

        private readonly bool hidePasswords;

        private int bufferedCount;

        private Encoding encoding;

        private bool isClosed;

        public Encoding Encoding
        {
            get
            {
                return encoding;
            }
            set
            {
                encoding = value;
            }
        }

        public wivgy Logger
        {
            get
            {
                return channel.uvixy;
            }
        }

        public bool IsClosed
        {
            get
            {
                return isClosed;
            }
            private set
            {
                isClosed = value;
            }
        }

        public ControlLineReader(xlind channel, Encoding encoding, bool hidePasswords)
        {
            this.channel = channel;
            Encoding = encoding;
            buffer = new ArraySegment<byte>(new byte[BufferSize]);
            this.hidePasswords = hidePasswords;
        }
        
        /// <summary>
        /// The loop body runs at most once, so it acts as an if on the Info level check. With
        /// hidePasswords set, a line starting with a fixed prefix is logged as fixed replacement
        /// text instead of its content.
        /// </summary>
        private void LogCommand(string line)
        {
            for (bool enabled = bdhqi.znbfm(Logger, scnxi.Info); enabled;)
            {
                if (hidePasswords && line.StartsWith(cf.cu(12466), StringComparison.OrdinalIgnoreCase))
                {
                    wljnx.yiqjy(Logger, cf.cu(12476), cf.cu(12356));
                    return;
                }
                wljnx.yiqjy(Logger, cf.cu(12476), line);
                return;
            }
        }
        
        /// <summary>
        /// Line is set only for Success; FromStatus leaves it null.
        /// </summary>
        public struct ReadResult
        {
            public ReadStatus Status;
            
            public string Line;
            
            public ReadResult(string line)
            {
                this.Status = ReadStatus.Success;
                this.Line = line;
            }
            
            public static ReadResult FromStatus(ReadStatus status)
            {
                return new ReadResult { Status = status };
            }
        }
        
        /// <summary>
        /// Buffered bytes are checked first because an earlier read may have received more than one
        /// line. If the buffer fills without a line being found, LineTooLong is returned and the
        /// bytes stay buffered.
        /// </summary>
        public async Task<ReadResult> ReadLineAsync()
        {
            if (bufferedCount > 0)
            {
                string pending = ExtractLine(0, bufferedCount);
                if (pending != null)
                {
                    LogCommand(pending);
                    return new ReadResult(pending);
                }
            }

            while (true)
            {
                if (bufferedCount >= BufferSize)
                {
                    return ReadResult.FromStatus(ReadStatus.LineTooLong);
                }

                // New bytes are appended after the bytes already held, and only the new bytes are
                // searched below.
                int offset = bufferedCount;
                int count;
                try
                {
                    count = await channel.mppcl(buffer.Slice(offset)).ConfigureAwait(false);
                    if (count == 0)
                    {
                        IsClosed = true;
                        return ReadResult.FromStatus(ReadStatus.EndOfStream);
                    }
                    
                    bufferedCount += count;
                }
                catch (Exception ex)
                {
                    // Two kinds of exception map to Cancelled without setting IsClosed. Any other
                    // error is logged, with a separate message for socket error 10054 (connection
                    // reset by peer), and returns Failed.
                    if (wljnx.nruhc(ex))
                    {
                        wljnx.rultv(Logger, cf.cu(12369));
                        return ReadResult.FromStatus(ReadStatus.Cancelled);
                    }
                    
                    if (wljnx.datch(ex))
                    {
                        wljnx.navrq(Logger, cf.cu(12291));
                        return ReadResult.FromStatus(ReadStatus.Cancelled);
                    }
                    
                    if (bdhqi.znbfm(Logger, scnxi.Error))
                    {
                        SocketException socketException = wljnx.powsb<SocketException>(ex);
                        if (socketException != null && wekme.fldwx(socketException) == 10054)
                        {
                            wljnx.navrq(Logger, cf.cu(12328));
                        }
                        else
                        {
                            wljnx.awpfr(Logger, scnxi.Error, cf.cu(12770), ex, true);
                        }
                    }

                    this.IsClosed = true;
                    return ReadResult.FromStatus(ReadStatus.Failed);
                }

                string line = ExtractLine(offset, count);
                if (line != null)
                {
                    LogCommand(line);
                    return new ReadResult(line);
                }
            }
        }
        
        /// <summary>
        /// Looks for the first LF in the given range. If there is none, or it sits at index 0, or
        /// it is not preceded by CR, the method returns null and keeps the bytes. Otherwise the
        /// line is decoded from index 0 up to the CR and passed through one replacement. Example:
        /// buffer "AB c\r\nDE" with bufferedCount 8 has its LF at 5, so the method returns "AB c",
        /// shifts "DE" to the front and leaves bufferedCount at 2.
        /// </summary>
        private string ExtractLine(int offset, int count)
        {
            int lineFeed = Array.IndexOf(buffer.Array, (byte)10, offset, count);
            while (true)
            {
                if (lineFeed <= 0 || buffer.Array[lineFeed - 1] != 13)
                {
                    return null;
                }
                string line = Encoding.GetString(buffer.Array, 0, lineFeed - 1).Replace(cf.cu(12372), cf.cu(26681));
                if ((lineFeed = lineFeed + 1) < bufferedCount)
                {
                    bufferedCount -= lineFeed;
                    Array.Copy(buffer.Array, lineFeed, buffer.Array, 0, bufferedCount);
                    return line;
                }
                bufferedCount = 0;
                return line;
            }
        }
        
        public enum ReadStatus
        {
            Success,
            
            LineTooLong,
            
            EndOfStream,
            
            Failed,
            
            Cancelled
        }
    }
}
