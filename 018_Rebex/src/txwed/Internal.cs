/*
 * Receives syslog traffic from sockets and splits the received bytes into messages. A
 * SyslogListener owns a bound socket and any multicast membership it joined, while SocketReceiver
 * and TlsSocketReceiver expose a plain socket and a TlsSocket through the same dwidd members, so
 * receive code can treat both alike. ReceiveBuffer keeps the unread bytes between Start and End of
 * one array: the receive side writes after End and calls Commit, and SyslogMessageReader.Read
 * consumes from Start. The reader keeps its framing state across calls, so each reader belongs to
 * one byte stream and one buffer. SyslogUtils holds the shared argument checks, default ports and
 * endpoint helpers.
 */
using System;
using System.Net.Sockets;
using Rebex.Net;

namespace txwed {
    internal static class ProductInfo {
        /// <summary>
        /// Each call returns a new madjc built from the same fixed arguments.
        /// </summary>
        public static madjc Create() {
            return new madjc(cmqpy.Syslog, "Syslog", 8755, "7.0.8755", ".NET Framework 4.6-4.8", jqtkc.Unchecked);
        }
    }
    
    internal class SyslogListener: IDisposable {
        /// <summary>
        /// Its lzakq call lets Dispose run its body only once, and its vvgaq value backs
        /// IsDisposed.
        /// </summary>
        private readonly zkcab disposeGuard;
        /// <summary>
        /// Holds the most recent IPv4 membership so Dispose can drop it; each join replaces the
        /// stored option.
        /// </summary>
        private MulticastOption membership;
        private IPv6MulticastOption membershipV6;
        public Socket Socket { get; private set; }
        public SyslogBinding Binding { get; private set; }
        public bool IsDisposed => this.disposeGuard.vvgaq;

        public SyslogListener(Socket listener, SyslogBinding binding) {
            this.disposeGuard = new zkcab();
            this.Socket = listener;
            this.Binding = binding;
        }

        public void SetReceiveBufferSize(int size) => this.Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, size);

        /// <summary>
        /// The option level comes from the binding's xayxm address family, not from
        /// multicastAddress, so an IPv6 binding always takes the IPv6 branch.
        /// </summary>
        public void JoinMulticastGroup(System.Net.IPAddress multicastAddress, System.Net.IPAddress interfaceAddress) {
            if (this.GetMulticastOptionLevel() == SocketOptionLevel.IPv6) {
                // IPv6 membership takes an interface index rather than an address, so an IPv6
                // interface address gives its ScopeId; a null or IPv4 interface address gives 0.
                var option6 = new IPv6MulticastOption(multicastAddress, (interfaceAddress != null && interfaceAddress.AddressFamily == AddressFamily.InterNetworkV6) ? interfaceAddress.ScopeId : 0);
                this.Socket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.AddMembership, option6);
                this.membershipV6 = option6;
                return;
            }
            var option = new MulticastOption(multicastAddress, interfaceAddress);
            this.Socket.SetSocketOption(this.GetMulticastOptionLevel(), SocketOptionName.AddMembership, option);
            this.membership = option;
        }

        /// <summary>
        /// Returns IPv6 only when the binding's xayxm address is IPv6; every other family uses the
        /// IP level.
        /// </summary>
        private SocketOptionLevel GetMulticastOptionLevel() {
            return (this.Binding.xayxm.AddressFamily == AddressFamily.InterNetworkV6) ? SocketOptionLevel.IPv6 : SocketOptionLevel.IP;
        }

        public void Dispose() {
            // Returns early on repeated calls, so the memberships are dropped and the socket is
            // closed at most once.
            if (!this.disposeGuard.lzakq())
                return;
            if (this.membership != null)
                try {
                    this.Socket.SetSocketOption(this.GetMulticastOptionLevel(), SocketOptionName.DropMembership, this.membership);
                } catch {
                }
            if (this.membershipV6 != null)
                try {
                    this.Socket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.DropMembership, this.membershipV6);
                } catch {
                }
            this.Socket.Close();
        }
    }

    /// <summary>
    /// Unread bytes always lie in Data between Start (inclusive) and End (exclusive). Start and End
    /// go back to 0 whenever the last unread byte is consumed, so a drained buffer regains all its
    /// free space without copying.
    /// </summary>
    internal class ReceiveBuffer {
        public byte[] Data { get; private set; }
        public int Start { get; private set; }
        public int End { get; private set; }
        public int Capacity => this.Data.Length;
        public int Available => this.End - this.Start;
        /// <summary>
        /// Counts only the space after End; space freed before Start is reclaimed by Compact,
        /// EnsureContiguous or Grow.
        /// </summary>
        public int FreeSpace => this.Data.Length - this.End;
        public ReceiveBuffer(int length) => this.Data = new byte[length];

        public byte Peek() {
            if (this.Available <= 0) 
                throw new InvalidOperationException("Not enough data.");
            return this.Data[this.Start];
        }

        /// <summary>
        /// Does not check Available; callers must first make sure at least one byte is unread.
        /// </summary>
        public byte ReadByte() {
            byte res = this.Data[this.Start++];
            if (this.Start == this.End) {
                this.Start = 0;
                this.End = 0;
            }
            return res;
        }

        /// <summary>
        /// Called after bytes have been written into Data starting at End, to make them readable.
        /// </summary>
        public void Commit(int size) => this.End += size;

        /// <summary>
        /// When Start catches up with End both reset to 0, so a caller must take any index it needs
        /// from Start before calling this.
        /// </summary>
        public void Skip(int size) {
            this.Start += size;
            if (this.Start != this.End)
                return;
            this.Start = 0;
            this.End = 0;
        }

        /// <summary>
        /// Does nothing unless the requested size exceeds the current array. Otherwise only the
        /// unread bytes are copied, to the front of a new array; with Start 10, End 40 and
        /// requested 256, the new array holds 30 bytes at indexes 0 to 29.
        /// </summary>
        public void Grow(int requestedSize) {
            if (requestedSize <= this.Data.Length)
                return;
            int binCount = this.Available;
            var bins = new byte[requestedSize];
            System.Buffer.BlockCopy(this.Data, this.Start, bins, 0, binCount);
            this.Data = bins;
            this.Start = 0;
            this.End = binCount;
        }

        /// <summary>
        /// Makes sure requestedSize bytes can lie contiguously from Start. Example: with a 100-byte
        /// array, Start 80 and End 90, a request of 30 does not fit after Start (20 bytes), but it
        /// fits in the array, so the 10 unread bytes move to index 0. A request of 150 allocates a
        /// new array of 3 * (150 / 2) = 225 bytes.
        /// </summary>
        public void EnsureContiguous(int requestedSize) {
            int firstBuffLen = this.Data.Length - this.Start;
            if (requestedSize <= firstBuffLen)
                return;
            int binCount = this.Available;
            if (requestedSize <= this.Data.Length) {
                System.Buffer.BlockCopy(this.Data, this.Start, this.Data, 0, binCount);
            }
            else {
                var bins = new byte[3 * (requestedSize / 2)];
                System.Buffer.BlockCopy(this.Data, this.Start, bins, 0, binCount);
                this.Data = bins;
            }
            this.Start = 0;
            this.End = binCount;
        }

        /// <summary>
        /// Moves unread bytes to index 0 to make room after End; an empty buffer needs no move
        /// because Start and End are already reset.
        /// </summary>
        internal void Compact() {
            if (this.Start == 0 || this.Available == 0)
                return;
            int binCount = this.Available;
            System.Buffer.BlockCopy(this.Data, this.Start, this.Data, 0, binCount);
            this.Start = 0;
            this.End = binCount;
        }
    }

    internal class SocketReceiver: dwidd {
        private readonly Socket socket;
        public SocketReceiver(Socket socket) => this.socket = socket;

        /// <summary>
        /// Starts an asynchronous receive into dest at offset; uufqa must later be called with the
        /// IAsyncResult to get the number of bytes received.
        /// </summary>
        public void hoqat(byte[] dest, int offset, int count, AsyncCallback callback) => this.socket.BeginReceive(dest, offset, count, SocketFlags.None, callback, null);

        public int uufqa(IAsyncResult res) => this.socket.EndReceive(res);

        /// <summary>
        /// Closes the socket synchronously and returns cwseh.xucwr instead of a pending task.
        /// </summary>
        public System.Threading.Tasks.Task svgyf() {
            this.socket.Close();
            return cwseh.xucwr;
        }
    }

    internal class TlsSocketReceiver: dwidd {
        private readonly TlsSocket socket;
        public TlsSocketReceiver(TlsSocket socket) => this.socket = socket;

        public void hoqat(byte[] dest, int offset, int count, AsyncCallback callback) => this.socket.BeginReceive(dest, offset, count, SocketFlags.None, callback, null);

        public int uufqa(IAsyncResult res) => this.socket.EndReceive(res);

        /// <summary>
        /// Returns the TLS socket's own DisposeAsync task, so closing may still be running when
        /// this returns.
        /// </summary>
        public System.Threading.Tasks.Task svgyf() => this.socket.DisposeAsync();
    }

    internal static class SyslogUtils {
        public const int UnspecifiedPort = -1;
        public const int DefaultPort = 514;
        public const int DefaultTlsPort = 6514;
        /// <summary>
        /// A single line feed byte.
        /// </summary>
        public static readonly byte[] DefaultTrailer = new byte[] {
            10
        };

        /// <summary>
        /// TLS uses 6514; every other protocol value uses 514.
        /// </summary>
        public static int GetDefaultPort(SyslogTransportProtocol protocol) {
            return (protocol == SyslogTransportProtocol.Tls) ? DefaultTlsPort : DefaultPort;
        }

        /// <summary>
        /// Validates first, then tries ykksh.btfii; only when that gives null does it fall back to
        /// ykksh.jpdhb on the result of ykksh.nmith.
        /// </summary>
        public static System.Net.IPEndPoint ResolveEndPoint(string serverName, int port) {
            ValidateServerName(serverName, port);
            var remoteEP = ykksh.btfii(serverName, port);
            if (remoteEP == null)
                remoteEP = ykksh.jpdhb(ykksh.nmith(serverName), port);
            return remoteEP;
        }

        public static void ValidateEndPoint(SyslogTransportProtocol protocol, System.Net.EndPoint remoteEP) {
            if (!IsValidProtocol(protocol))
                throw vzxka.eyyln("protocol", protocol, "Argument is out of range of valid values.");
            if (remoteEP == null)
                throw new ArgumentNullException("remoteEP");
        }

        public static void ValidateServer(SyslogTransportProtocol protocol, string serverName, int port) {
            if (!IsValidProtocol(protocol))
                throw vzxka.eyyln("protocol", protocol, "Argument is out of range of valid values.");
            ValidateServerName(serverName, port);
        }

        public static void ValidateServerName(string serverName, int port) {
            if (serverName == null)
                throw new ArgumentNullException("serverName", "Server name must be specified.");
            if (nedve.dqcbh(serverName))
                throw new ArgumentException("Server name must be specified.", "serverName");
            ValidatePort(port);
        }

        /// <summary>
        /// Accepts only 1 to 65535, so UnspecifiedPort (-1) and 0 both fail here.
        /// </summary>
        public static void ValidatePort(int port) {
            if (port < 1 || port > 65535)
                throw new ArgumentException("Invalid port number.", "port");
        }

        public static bool IsValidFormat(SyslogMessageFormat format) {
            return (int)format >= 0 && (int)format <= 4;
        }

        public static bool IsValidProtocol(SyslogTransportProtocol protocol) {
            return (int)protocol >= 0 && (int)protocol <= 2;
        }

        public static bool IsValidFraming(SyslogFraming framing) {
            return framing >= SyslogFraming.Automatic && framing <= SyslogFraming.NonTransparent;
        }

        /// <summary>
        /// Also accepts -1, one below the lowest value a real facility can have; IsValidSeverity
        /// accepts -1 in the same way.
        /// </summary>
        public static bool IsValidFacility(SyslogFacility facility) {
            return (int)facility >= -1 && (int)facility <= 255;
        }

        public static bool IsValidSeverity(SyslogSeverity severity) {
            return (int)severity >= -1 && (int)severity <= 7;
        }

        /// <summary>
        /// Port 0 together with the Any address leaves both address and port open.
        /// </summary>
        internal static System.Net.IPEndPoint GetAnyEndPoint(AddressFamily addressFamily) {
            return new System.Net.IPEndPoint(addressFamily == AddressFamily.InterNetworkV6 ? System.Net.IPAddress.IPv6Any : System.Net.IPAddress.Any, 0);
        }
    }

    internal class SyslogMessageReader {
        /// <summary>
        /// Complete means Message holds a parsed message; Raw means the bytes could not be parsed
        /// and are described by the DirectBuffer fields; Incomplete means more data is needed.
        /// </summary>
        public enum ReadStatus {
            Incomplete,
            Complete,
            Raw
        }
        private enum ReadState {
            Initial,
            ReadingLength,
            ReadingData
        }
        /// <summary>
        /// One instance is reused for every Read, so its values hold only until the next call. The
        /// DirectBuffer fields are not cleared on later reads.
        /// </summary>
        public class ReadResult {
            public SyslogMessage Message { get; set; }
            public ReadStatus Status { get; set; }
            public byte[] DirectBuffer { get; set; }
            public int DirectBufferOffset { get; set; }
            public int DirectBufferLength { get; set; }
        }
        private static readonly byte[] DefaultTrailer = new byte[] {
            10
        };
        private readonly ReadResult result;
        private readonly SyslogBinding binding;
        private ReadState state;
        private SyslogFraming framing;
        private byte[] trailer;
        /// <summary>
        /// The octet count read so far; it is reset to 0 after each octet-counted message.
        /// </summary>
        private int length;

        public SyslogMessageReader(SyslogBinding binding) {
            this.binding = binding;
            this.result = new ReadResult();
        }

        /// <summary>
        /// For non-transparent framing the binding's trailer is used, or line feed when it is null
        /// or empty; a trailer longer than one byte is rejected.
        /// </summary>
        private ReadState GetInitialState(SyslogFraming framing) {
            switch (framing) {
                case SyslogFraming.NonTransparent:
                    this.trailer = ((this.binding.Trailer == null) || (this.binding.Trailer.Length == 0)) ? DefaultTrailer : this.binding.Trailer;
                    if (this.trailer.Length <= 1)
                        return ReadState.ReadingData;
                    throw new InvalidOperationException("Only 1 byte Trailer is supported.");
                case SyslogFraming.OctetCounting:
                    return ReadState.ReadingLength;
                default:
                    throw new InvalidOperationException("Invalid framing.");
            }
        }

        /// <summary>
        /// Consumes digits up to the space that ends the count. For the input "12 " length becomes
        /// 1, then 12, and true is returned. A leading zero or a non-digit throws. If the buffer
        /// runs out first it returns false and keeps the partial count for the next call.
        /// </summary>
        private bool ReadLength(ReceiveBuffer buff) {
            while (buff.Start < buff.End) {
                char digit = (char)buff.ReadByte();
                if (digit == ' ')
                    return true;
                else if (digit < '0' || digit > '9')
                    throw new SyslogException("Invalid data received, expected number but was '{0}'. Please ensure your syslog client is using Octet-Counting framing (see RFC 6587, section 3.4.1).", digit);
                else if (this.length == 0 && digit == '0')
                    throw new SyslogException("Invalid data received, expected non-zero number but was '{0}'. Please ensure your syslog client is using Octet-Counting framing (see RFC 6587, section 3.4.1).", digit);
                else if (this.length >= 214748363)
                    throw new SyslogException("Packet length is too long (longer than {0}).", this.length);
                this.length *= 10;
                this.length += digit - '0';
            }
            return false;
        }

        /// <summary>
        /// Framing is chosen only on the first call, because state never returns to Initial
        /// afterwards. Automatic framing peeks at the first byte: a digit selects octet counting,
        /// anything else non-transparent. Peek throws if that first call sees an empty buffer.
        /// </summary>
        public ReadResult Read(ReceiveBuffer ibuffer) {
            ReadResult res = this.result;
            res.Message = null;
            if (this.state == ReadState.Initial) {
                this.framing = this.binding.Framing;
                if (this.framing == SyslogFraming.Automatic)
                    this.framing = char.IsNumber((char)ibuffer.Peek()) ? SyslogFraming.OctetCounting : SyslogFraming.NonTransparent;
                this.state = GetInitialState(this.framing);
            }
            switch (this.framing) {
                case SyslogFraming.OctetCounting:
                    res.Status = ReadOctetCounted(ibuffer);
                    break;
                case SyslogFraming.NonTransparent:
                    res.Status = ReadNonTransparent(ibuffer);
                    break;
                default:
                    throw new InvalidOperationException("Invalid framing.");
            }
            return res;
        }

        private ReadStatus ReadOctetCounted(ReceiveBuffer ibuffer) {
            while (true) {
                switch (this.state) {
                    case ReadState.ReadingLength: {
                            if (ReadLength(ibuffer) == false)
                                return ReadStatus.Incomplete;
                            this.state = ReadState.ReadingData;
                            continue;
                        }
                    case ReadState.ReadingData: {
                            if (ibuffer.Available < this.length) {
                                // When more than half the message has arrived, the buffer is made
                                // able to hold the whole message. Otherwise it grows step by step:
                                // with length 1000, capacity 256 and 100 bytes available,
                                // min(1000, max(256, 200)) gives 256. This limits allocation to
                                // what has actually arrived.
                                int requested = (ibuffer.Available > this.length / 2) ? this.length : Math.Min(this.length, Math.Max(ibuffer.Capacity, 2 * ibuffer.Available));
                                ibuffer.EnsureContiguous(requested);
                                return ReadStatus.Incomplete;
                            }
                            // The index is saved before Skip because Skip can reset Start to 0
                            // when the message ends exactly at End.
                            int startIndex = ibuffer.Start;
                            int messageLength = this.length;
                            // The message bytes stay in Data and are handed out by index, so they
                            // must be used before new data is written into the buffer.
                            ibuffer.Skip(messageLength);
                            this.length = 0;
                            this.state = ReadState.ReadingLength;
                            if (this.binding.bsmmf.ufims(mmwyg.pcnfx<byte>(ibuffer.Data, startIndex, messageLength), this.binding.oisyq, out SyslogMessage message)) {
                                this.result.Message = message;
                                return ReadStatus.Complete;
                            }
                            this.result.DirectBuffer = ibuffer.Data;
                            this.result.DirectBufferOffset = startIndex;
                            this.result.DirectBufferLength = messageLength;
                            return ReadStatus.Raw;
                        }
                    default:
                        throw new InvalidOperationException("Invalid reader state.");
                }
            }
        }

        private ReadStatus ReadNonTransparent(ReceiveBuffer ibuffer) {
            // Each call scans again from Start, because an incomplete scan restores the buffer
            // instead of keeping its position.
            var tmpLen = ibuffer.Available;
            if (tmpLen == 0)
                return ReadStatus.Incomplete;
            // A trailing carriage return is removed only when the binding gives no trailer, so
            // "abc\r\n" yields the three bytes "abc"; with an explicit trailer the bytes are kept
            // as they are.
            var removeTrailingCR = this.binding.Trailer == null || this.binding.Trailer.Length == 0;
            var seekTrailer = this.trailer[0];
            var startIndex = ibuffer.Start;
            var oldEnd = ibuffer.End;
            var messageLength = 0;
            while (this.state == ReadState.ReadingData) {
                // Every unread byte was consumed without finding the trailer, and ReadByte has
                // reset Start and End to 0. Commit and Skip restore the original range, so the
                // partial message stays unread for the next call.
                if (ibuffer.Available == 0) {
                    ibuffer.Commit(oldEnd);
                    ibuffer.Skip(startIndex);
                    // If the partial message fills more than three quarters of the array, the
                    // capacity doubles; with capacity 1024 that happens above 768 bytes. Otherwise
                    // moving the bytes to the front is enough.
                    if (messageLength > 3 * (ibuffer.Capacity / 4))
                        ibuffer.Grow(ibuffer.Capacity * 2);
                    else
                        ibuffer.Compact();
                    return ReadStatus.Incomplete;
                }
                // Start now points past the trailer, so the message and its trailer count as
                // consumed while the message bytes remain at startIndex in Data.
                if (ibuffer.ReadByte() == seekTrailer) {
                    if (removeTrailingCR && messageLength > 0 && ibuffer.Data[startIndex + messageLength - 1] == '\r')
                        messageLength--;
                    if (this.binding.bsmmf.ufims(mmwyg.pcnfx<byte>(ibuffer.Data, startIndex, messageLength), this.binding.oisyq, out SyslogMessage message)) {
                        this.result.Message = message;
                        return ReadStatus.Complete;
                    }
                    this.result.DirectBuffer = ibuffer.Data;
                    this.result.DirectBufferOffset = startIndex;
                    this.result.DirectBufferLength = messageLength;
                    return ReadStatus.Raw;
                }
                else
                    messageLength++;
            }
            throw new InvalidOperationException("Invalid reader state.");
        }
    }
}
