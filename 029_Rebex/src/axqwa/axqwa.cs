/*
 * Reads and writes big-endian binary packet fields: bytes, booleans, 32- and 64-bit integers,
 * length-prefixed byte blocks, strings, comma-separated name lists and multiple-precision
 * integers. PacketReader walks a slice of a byte array, and any read that would pass the slice's
 * end throws InvalidOperationException. PacketMessage's static helpers write the same encodings to
 * a wbiru cast to Stream, and GetBytes serializes a message by running its Save on a fresh wbiru.
 * SocketMonitor runs a background thread that polls a socket and calls its owner whenever data is
 * readable, holding that owner only weakly.
 */
using System;
using System.IO;
using System.Text;
using Rebex.Net;

namespace axqwa {
    /// <summary>
    /// Position and Remaining always move together, so Position plus Remaining stays equal to the
    /// constructor's offset plus length.
    /// </summary>
    internal class PacketReader {
        private readonly byte[] buffer;
        public int Position { get; private set; }
        public int Remaining { get; private set; }
        private readonly Encoding encoding;
        public PacketReader(byte[] data, int offset, int length, Encoding encoding) {
            buffer = data;
            Position = offset;
            Remaining = length;
            this.encoding = encoding;
        }
        /// <summary>
        /// Returns the whole underlying array, not just the slice being read.
        /// </summary>
        public byte[] GetBuffer() { return buffer; }
        public byte ReadByte() {
            if (Remaining == 0) throw new InvalidOperationException(NotEnoughData);
            var result = buffer[Position];
            Position++;
            Remaining--;
            return result;
        }
        public bool ReadBoolean() { return ReadByte() != 0; }
        /// <summary>
        /// Reinterprets the unsigned bits, so bytes FF FF FF FF read as -1.
        /// </summary>
        public int ReadInt32() { return (int)ReadUInt32(); }
        public uint ReadUInt32() {
            if (Remaining < 4) throw new InvalidOperationException(NotEnoughData);
            // The first byte is the most significant, so 12 34 56 78 gives 0x12345678; for a
            // leading byte of 128 or more the int sum wraps, and the uint cast restores the same
            // bits.
            var result = buffer[Position] * 0x1000000 + buffer[Position + 1] * 0x10000 + buffer[Position + 2] * 0x100 + buffer[Position + 3];
            Position += 4;
            Remaining -= 4;
            return (uint)result;
        }
        public long ReadInt64() { return (long)ReadUInt64(); }
        public ulong ReadUInt64() {
            var a = ReadUInt32();
            var b = ReadUInt32();
            // The high word comes first, so words 1 and 2 give 0x0000000100000002.
            return ((ulong)a << 32) + b;
        }
        public byte[] ReadBytes(int length) {
            if (Remaining < length) throw new InvalidOperationException(NotEnoughData);
            var result = new byte[length];
            Array.Copy(buffer, Position, result, 0, length);
            Position += length;
            Remaining -= length;
            return result;
        }
        /// <summary>
        /// The count is capped at 65535. With skipZeroByte, a first byte of 128 or more is rejected
        /// as a negative value, and one leading zero is dropped, so 00 80 returns {0x80}.
        /// </summary>
        public byte[] ReadMpint(bool skipZeroByte) {
            var count = ReadUInt32();
            if (count > 65535) throw new InvalidOperationException(DataTooLong);
            // Checked before buffer[Position] is peeked, so the peek cannot pass the slice.
            if (Remaining < count) throw new InvalidOperationException(NotEnoughData);
            if (count == 0) return new byte[0];
            if (skipZeroByte) {
                if (buffer[Position] >= 128) throw new InvalidOperationException(InvalidData);
                if (buffer[Position] == 0) {
                    count--;
                    Position++;
                    Remaining--;
                }
            }
            return ReadBytes((int)count);
        }
        public byte[] ReadBinary() {
            var length = ReadUInt32();
            if (length > 65536) throw new InvalidOperationException(DataTooLong);
            if (Remaining < length) throw new InvalidOperationException(NotEnoughData);
            return ReadBytes((int)length);
        }
        public string ReadString() {
            var data = ReadBinary();
            var result = encoding.GetString(data, 0, data.Length);
            var builder = new StringBuilder();
            for (var i = 0; i < result.Length; i++) {
                var ch = result[i];
                // Drops control characters below 32 except tab, LF and CR, so "a\0b" becomes "ab".
                if (ch < 32 && ch != '\t' && ch != '\n' && ch != '\r') continue;
                builder.Append(ch);
            }
            return builder.ToString();
        }
        public string[] ReadNameList() {
            var text = ReadString();
            if (text.Length == 0) return new string[0];
            // Trailing commas are trimmed first, so "a,b," gives {"a","b"}, while "a,,b" keeps an
            // empty middle entry.
            return text.TrimEnd(',').Split(',');
        }
        public byte[] ReadRemaining() { return ReadBytes(Remaining); }
        public const string NotEnoughData = "Not enough data.";
        public const string DataTooLong = "Data too long.";
        public const string InvalidData = "Invalid data.";
    }

    internal abstract class PacketMessage {
        public bool Handled { get; set; }

        /// <summary>
        /// The default throws, so GetBytes works only on subclasses that override Save.
        /// </summary>
        public virtual void Save(wbiru stream) { throw new NotSupportedException(); }
        public byte[] GetBytes(Encoding encoding) { var stream = new wbiru(encoding); Save(stream); return stream.ToArray(); }
        public static void WriteByte(wbiru stream, byte a) { var argh = (Stream)stream; argh.WriteByte(a); }
        public static void WriteBoolean(wbiru stream, bool b) { var argh = (Stream)stream; argh.WriteByte(b ? (byte)1 : (byte)0); }
        public static void WriteUInt32(wbiru stream, uint a) {
            var argh = (Stream)stream;
            argh.WriteByte((byte)((a >> 24) & 255));
            argh.WriteByte((byte)((a >> 16) & 255));
            argh.WriteByte((byte)((a >> 8) & 255));
            argh.WriteByte((byte)(a & 255));
        }
        public static void WriteInt64(wbiru stream, long data) {
            // The cast keeps the bits, so -1 is written as eight FF bytes.
            ulong u = (ulong)data;
            WriteUInt32(stream, (uint)(u >> 32));
            WriteUInt32(stream, (uint)(u & 0xFFFFFFFFUL));
        }
        public static void WriteMpint(wbiru stream, byte[] duts) {
            // Prefixes a zero byte when the value is empty or its top bit is set, so {0x80} is
            // written as length 2 followed by 00 80, and an empty array as length 1 and a single
            // 00. ReadMpint with skipZeroByte reads both back unchanged.
            if (duts.Length == 0 || duts[0] >= 128) {
                WriteUInt32(stream, (uint)(duts.Length + 1));
                var argh_0 = (Stream)stream;
                argh_0.WriteByte(0);
            } else WriteUInt32(stream, (uint)duts.Length);
            if (duts != null) {
                var argh_1 = (Stream)stream;
                argh_1.Write(duts, 0, duts.Length);
            }
        }
        /// <summary>
        /// With skipLength, only the raw bytes are written, with no length prefix.
        /// </summary>
        public static void WriteBinary(wbiru stream, byte[] duts, bool skipLength) {
            if (!skipLength) WriteUInt32(stream, (uint)duts.Length);
            var argh = (Stream)stream;
            argh.Write(duts, 0, duts.Length);
        }
        public static void WriteBinary(wbiru stream, byte[] duts, int offset, int count, bool skipLength) {
            if (offset < 0) throw mmjgo.cfymi("offset", offset, kmhqr.zqksg("Negative offset ({0}).", offset));
            if (count < 0) throw mmjgo.cfymi("count", count, kmhqr.zqksg("Negative byte count ({0}).", count));
            if (!skipLength) WriteUInt32(stream, (uint)count);
            var argh = (Stream)stream;
            argh.Write(duts, offset, count);
        }
        public static void WriteNameList(wbiru stream, string[] items) { WriteString(stream, string.Join(",", items)); }
        public static void WriteString(wbiru stream, string text) {
            // The length prefix counts encoded bytes, not characters.
            var duts = stream.omnly.GetBytes(text);
            WriteBinary(stream, duts, false);
        }
        /// <summary>
        /// Accepts only uint and string values. Any other type, even an int, throws
        /// NotSupportedException after the earlier items have already been written.
        /// </summary>
        public static void WriteExtraData(wbiru stream, object[] extraData) {
            if (extraData == null) return;
            for (var i = 0; i < extraData.Length; i++) {
                var value = extraData[i];
                if (value is uint) WriteUInt32(stream, (uint)value);
                else if (value is string) WriteString(stream, (string)value);
                else throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Leading zero digits are stripped, so {0x00,0x0A} gives "A", and an empty or all-zero
        /// array gives "0".
        /// </summary>
        public static string ToHexString(byte[] duts) { var result = BitConverter.ToString(duts).Replace("-", "").TrimStart('0'); return result.Length == 0 ? "0" : result; }
    }

    internal class SocketMonitor : IDisposable {
        private readonly Worker worker;
        /// <summary>
        /// ThreadId is read at construction, although the thread runs only after Start.
        /// </summary>
        public SocketMonitor(laimw server, string threadName) { worker = new Worker(server, threadName); ThreadId = worker.thread.ManagedThreadId; }
        public void Start() { worker.Start(); }
        /// <summary>
        /// Only sets the flag and does not wait for the thread. The loop sees the flag after its
        /// current poll returns.
        /// </summary>
        public void Dispose() { var session = worker; if (session != null) session.stopped = true; }
        public int ThreadId { get; private set; }
        private class Worker {
            internal readonly ISocket socket;
            /// <summary>
            /// Weak, so the monitor does not keep the server alive by itself.
            /// </summary>
            internal readonly System.WeakReference owner;
            internal readonly System.Threading.Thread thread;
            internal volatile bool stopped;
            public Worker(laimw server, string threadName) {
                socket = server.Socket;
                owner = new System.WeakReference(server);
                thread = new System.Threading.Thread(Run);
                thread.Name = threadName;
                thread.IsBackground = true;
            }
            public void Start() { thread.Start(); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool NotifyOwner() {
                // Returns false once the server has been collected, which ends Run.
                if (!(owner.Target is laimw server)) return false;
                return server.ypaet();
            }
            private void Run() {
                while (!stopped) {
                    bool readable;
                    // The timeout argument evaluates to 5,000,000.
                    try { readable = socket.Poll(500 * 1000000 / 100, SocketSelectMode.SelectRead); }
                    catch { readable = true; stopped = true; }
                    if (readable) { if (!NotifyOwner()) return; continue; }
                    // When nothing arrived within the timeout, the thread ends once the owner is
                    // no longer alive.
                    if (!owner.IsAlive) break;
                }
            }
        }
    }

    internal static class FeatureSettings {
        public static readonly bool Enabled = true;
    }
}
