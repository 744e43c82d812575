/*
 * Runs one SSH session channel on either side of a connection. Under _sync it tracks both
 * flow-control windows, the byte counters and a set of LDV flags. Outgoing data goes through SI,
 * which cuts it into chunks bounded by the peer's window and the clamped packet size and writes
 * them through one reused ChannelPacket. Incoming packets reach YJ from the owning connection,
 * which updates windows and flags and passes data and events on to the attached VKV. A VKV is
 * attached by OI (confirmed later through the pending-request queue), by StartSubsystem for a
 * peer's shell, exec or subsystem request, or directly by XJ.
 */
using System;
using System.Collections.Generic;

namespace Rebex.Net.Protocols.Ssh
{
    internal class EDV : YDV, XDV
    {
        private readonly int _localChannel;

        private readonly int _remoteChannel;

        /// <summary>
        /// One packet object reused for every outgoing message; callers hold a lock on it from
        /// Prepare through the send, so one thread's content is never overwritten by another's
        /// before it is written.
        /// </summary>
        private readonly ChannelPacket _packet;

        /// <summary>
        /// Guards the windows, _state, the _subsystem checks and the pending-request queue.
        /// </summary>
        private readonly object _sync = new object();

        private readonly SZV _session;

        private readonly ODV _connection;

        private readonly DateTime _created;

        /// <summary>
        /// Clamped by the constructor to the range 256 to 32768.
        /// </summary>
        private readonly uint _maxPacketSize;

        /// <summary>
        /// Bytes the peer may still send us: lowered by each data packet in YJ and raised again by
        /// LI.
        /// </summary>
        private long _localWindow;

        /// <summary>
        /// Bytes we may still send: lowered by SI and raised by IJ packets, capped at 4294967295.
        /// </summary>
        private long _remoteWindow;

        private long _bytesReceived;

        private long _bytesSent;

        private LDV _state;

        private VKV _subsystem;

        /// <summary>
        /// Holds one Start entry for each request OI sends; each CJ or DJ reply dequeues them in
        /// sending order.
        /// </summary>
        private readonly Queue<PendingRequest> _pendingRequests;

        /// <summary>
        /// Filled by a pty-req request and updated by window-change; handed to the subsystem
        /// through PH before it starts.
        /// </summary>
        private string _terminalType;

        private int _terminalColumns;

        private int _terminalRows;

        private enum PendingRequest
        {
            None,
            Start
        }

        /// <summary>
        /// Writes the channel packet body: the recipient channel always comes first, then either
        /// the prepared message's fields or an optional data type code followed by a byte range.
        /// </summary>
        private class ChannelPacket : Rebex.Net.Protocols.Ssh.Packets.MDV
        {
            private readonly int _recipientChannel;

            private Rebex.Net.Protocols.Ssh.Packets.JUV _message;

            private int _dataType;

            private byte[] _buffer;

            private int _offset;

            private int _count;

            /// <summary>
            /// For a prepared HUV this returns the request's II value; any other message, or no
            /// message, yields true.
            /// </summary>
            public override bool TH
            {
                get
                {
                    if (_message == null)
                    {
                        return true;
                    }
                    Rebex.Net.Protocols.Ssh.Packets.HUV request = _message as Rebex.Net.Protocols.Ssh.Packets.HUV;
                    if (request == null)
                    {
                        return true;
                    }
                    return request.II;
                }
            }

            public ChannelPacket(int recipientChannel)
                : base(default(Rebex.Net.Protocols.Ssh.Packets.GZV))
            {
                _recipientChannel = recipientChannel;
            }

            protected override void PH(Rebex.IO.RH writer)
            {
                writer.LI(_recipientChannel);
                if (_message != null)
                {
                    _message.N(writer);
                }
                else if (_buffer != null)
                {
                    // A data type of -1 writes no type code, which matches the JJ packet type
                    // chosen in Prepare.
                    if (_dataType != -1)
                    {
                        writer.LI(_dataType);
                    }
                    writer.BI(_buffer, _offset, _count);
                }
            }

            /// <summary>
            /// Each Prepare overload clears the other kinds of content, so PH writes only what was
            /// prepared last.
            /// </summary>
            public void Prepare(Rebex.Net.Protocols.Ssh.Packets.JUV message)
            {
                _message = message;
                _buffer = null;
                DH = message.O;
            }

            public void Prepare(Rebex.Net.Protocols.Ssh.Packets.GZV packetType)
            {
                _message = null;
                _buffer = null;
                DH = packetType;
            }

            public void Prepare(int dataType, byte[] buffer, int offset, int count)
            {
                Rebex.XW.VI(buffer, offset, count);
                _message = null;
                _dataType = dataType;
                _buffer = buffer;
                _offset = offset;
                _count = count;
                // -1 selects JJ for plain data; any other value selects HJ, and PH writes that
                // code before the bytes.
                if (dataType == -1)
                {
                    DH = Rebex.Net.Protocols.Ssh.Packets.GZV.JJ;
                }
                else
                {
                    DH = Rebex.Net.Protocols.Ssh.Packets.GZV.HJ;
                }
            }
        }

        public int UJ
        {
            get
            {
                return _localChannel;
            }
        }

        public int ZJ
        {
            get
            {
                return _remoteChannel;
            }
        }

        /// <summary>
        /// True once the peer's PJ packet has been received and flag L is set.
        /// </summary>
        bool XDV.UI
        {
            get
            {
                return (_state & LDV.L) == LDV.L;
            }
        }

        int XDV.ZI
        {
            get
            {
                return _localChannel;
            }
        }

        string YDV.BI
        {
            get
            {
                // Reports "none" until a subsystem is attached.
                if (_subsystem == null)
                {
                    return "none";
                }
                return _subsystem.HH;
            }
        }

        VKV YDV.FI
        {
            get
            {
                return _subsystem;
            }
        }

        DateTime YDV.EI
        {
            get
            {
                return _created;
            }
        }

        long YDV.MI
        {
            get
            {
                return _bytesReceived;
            }
        }

        long YDV.NI
        {
            get
            {
                return _bytesSent;
            }
        }

        string XDV.WI
        {
            get
            {
                return _session.OJ;
            }
        }

        internal EDV(SZV session, ODV connection, Rebex.Net.Protocols.Ssh.Packets.CUV openRequest, Rebex.Net.Protocols.Ssh.Packets.DUV confirmation, bool outgoing)
        {
            // The creation time is stored in UTC.
            _created = DateTime.Now.ToUniversalTime();
            // When outgoing, the peer's channel number, window and packet size come from the
            // confirmation and ours from the open request; for incoming channels the roles swap.
            if (outgoing)
            {
                _remoteChannel = confirmation.CV;
                _remoteWindow = confirmation.DV;
                _localChannel = openRequest.CV;
                _localWindow = openRequest.DV;
                // Example: a peer value of 100000 gives min(32768, max(100000, 256)) = 32768, and
                // a value of 100 is raised to 256.
                _maxPacketSize = Math.Min(32768u, Math.Max(confirmation.KV, 256u));
            }
            else
            {
                _remoteChannel = openRequest.CV;
                _remoteWindow = openRequest.DV;
                _localChannel = confirmation.CV;
                _localWindow = confirmation.DV;
                _maxPacketSize = Math.Min(32768u, Math.Max(openRequest.KV, 256u));
            }
            // The packet is bound to the peer's channel number because every outgoing packet is
            // addressed to it.
            _packet = new ChannelPacket(_remoteChannel);
            _session = session;
            _connection = connection;
            _pendingRequests = new Queue<PendingRequest>();
        }

        /// <summary>
        /// Sends an optional exit-status request and then a PJ packet, at most once: flag D stops
        /// repeats, and nothing is sent after WJ has set J. YJ calls this with null when the peer's
        /// VJ arrives and no subsystem is attached.
        /// </summary>
        public void XI(int? exitStatus)
        {
            lock (_sync)
            {
                if ((_state & LDV.D) == LDV.D)
                {
                    return;
                }
                if ((_state & LDV.J) == LDV.J)
                {
                    return;
                }
                _state |= LDV.D;
                if (exitStatus.HasValue)
                {
                    SendPacket(new Rebex.Net.Protocols.Ssh.Packets.HUV("exit-status", exitStatus.Value));
                }
                SendPacket(Rebex.Net.Protocols.Ssh.Packets.GZV.PJ);
            }
        }

        /// <summary>
        /// Sends a single VJ packet; later calls, and calls after WJ, do nothing. Setting C also
        /// makes every later SI call throw.
        /// </summary>
        public void YI()
        {
            lock (_sync)
            {
                if ((_state & LDV.C) == LDV.C)
                {
                    return;
                }
                if ((_state & LDV.J) == LDV.J)
                {
                    return;
                }
                _state |= LDV.C;
                SendPacket(Rebex.Net.Protocols.Ssh.Packets.GZV.VJ);
            }
        }

        /// <summary>
        /// Returns the number of bytes accepted, which can be fewer than count when the peer's
        /// window runs out. Example: for 70000 bytes, a 32768 packet size and a 50000 window,
        /// chunks of 32768 and 17232 are sent, the window reaches 0, and 50000 is returned.
        /// </summary>
        public int SI(int dataType, byte[] buffer, int offset, int count)
        {
            Rebex.XW.VI(buffer, offset, count);
            int sent = 0;
            while (count > 0)
            {
                int chunk;
                lock (_sync)
                {
                    // After shutdown the remaining bytes are counted as sent, so a caller that
                    // loops until everything is sent finishes.
                    if ((_state & LDV.J) == LDV.J)
                    {
                        return sent + count;
                    }
                    if ((_state & (LDV.I | LDV.C)) != LDV.I)
                    {
                        throw new YZV(false, Rebex.Net.Protocols.Ssh.Packets.IZV.Q, "Data cannot be sent in the current channel state.");
                    }
                    // With no window left the partial count is returned; the rest can only go once
                    // an IJ packet raises the window.
                    if (_remoteWindow == 0)
                    {
                        return sent;
                    }
                    // The chunk is the smallest of packet size, remaining bytes and window; the
                    // cast to int is safe because the packet size is at most 32768.
                    chunk = (int)Math.Min(Math.Min((long)_maxPacketSize, (long)count), _remoteWindow);
                    // The window is reduced under _sync together with the chunk sizing, so
                    // concurrent senders never claim the same window.
                    _remoteWindow -= chunk;
                }
                // The write happens outside _sync, holding only _packet, so a single packet's
                // Prepare and send cannot interleave with another thread's.
                lock (_packet)
                {
                    _packet.Prepare(dataType, buffer, offset, chunk);
                    _session.GV(_packet);
                }
                sent += chunk;
                _bytesSent += chunk;
                offset += chunk;
                count -= chunk;
            }
            return sent;
        }

        /// <summary>
        /// Sends plain data without a type code (-1).
        /// </summary>
        public int SI(byte[] buffer, int offset, int count)
        {
            return SI(-1, buffer, offset, count);
        }

        private void SendPacket(Rebex.Net.Protocols.Ssh.Packets.GZV packetType)
        {
            lock (_packet)
            {
                _packet.Prepare(packetType);
                _session.GV(_packet);
            }
        }

        private void SendPacket(Rebex.Net.Protocols.Ssh.Packets.JUV message)
        {
            lock (_packet)
            {
                _packet.Prepare(message);
                _session.GV(_packet);
            }
        }

        /// <summary>
        /// Hands the bytes to the subsystem, then lets LI decide whether the window should be
        /// reopened.
        /// </summary>
        private void OnDataReceived(byte[] buffer, int offset, int count)
        {
            _subsystem.DH(buffer, offset, count);
            LI();
        }

        /// <summary>
        /// Tops the local window back up to the subsystem's VH value only once it has fallen below
        /// half of that value. Example: with VH 65536 and a window of 20000, 20000 &lt; 32768, so
        /// 45536 is announced in a VUV and the window becomes 65536; with a window of 40000 nothing
        /// is sent. If VH is below the current window, nothing is sent either.
        /// </summary>
        public void LI()
        {
            uint increment = 0u;
            lock (_sync)
            {
                int capacity = _subsystem.VH;
                if (capacity >= _localWindow && _localWindow < capacity / 2)
                {
                    increment = (uint)(capacity - _localWindow);
                    _localWindow = capacity;
                }
                if (increment > 0)
                {
                    SendPacket(new Rebex.Net.Protocols.Ssh.Packets.VUV(increment));
                }
            }
        }

        void YDV.OI(VKV subsystem, string command)
        {
            string requestType;
            lock (_sync)
            {
                if (_state != 0)
                {
                    throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.Q, "Subsystem cannot be requested in the current state.");
                }
                if (_subsystem != null)
                {
                    throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.Q, "Subsystem was already requested.");
                }
                _subsystem = subsystem;
            }
            // Terminal values from an earlier pty-req are applied before the subsystem starts.
            _subsystem.PH(_terminalType, _terminalColumns, _terminalRows);
            // The subsystem name picks the request: for example "sftp" becomes a "subsystem"
            // request carrying "sftp"; null, "exec" or "shell" become "exec" when a command is
            // given and "shell" when it is null.
            switch (requestType = subsystem.HH)
            {
                default:
                    _subsystem.TH(this, null);
                    command = subsystem.HH;
                    requestType = "subsystem";
                    break;
                case null:
                case "exec":
                case "shell":
                    _subsystem.TH(this, command);
                    requestType = ((command == null) ? "shell" : "exec");
                    break;
            }
            lock (_sync)
            {
                Rebex.Net.Protocols.Ssh.Packets.HUV request = new Rebex.Net.Protocols.Ssh.Packets.HUV(requestType, command);
                SendPacket(request);
                // The entry is queued under _sync together with the send, so replies are matched
                // to requests in order.
                _pendingRequests.Enqueue(PendingRequest.Start);
            }
        }

        /// <summary>
        /// Handles a peer's shell, exec or subsystem request. It obtains a VKV through the
        /// connection, applies stored terminal settings and sets flag I; on success it sends CJ
        /// when a reply is wanted. Any state other than fresh, or an already attached subsystem,
        /// returns false.
        /// </summary>
        private bool StartSubsystem(string subsystemName, string command, bool wantReply)
        {
            string error;
            bool started;
            lock (_sync)
            {
                if (_state != 0)
                {
                    return false;
                }
                if (_subsystem != null)
                {
                    return false;
                }
            }
            started = false;
            try
            {
                // A null result or an exception counts as a failure; the exception text replaces
                // the error message.
                _subsystem = _connection.VI(subsystemName, command, out error);
                if (_subsystem != null)
                {
                    _subsystem.PH(_terminalType, _terminalColumns, _terminalRows);
                    _subsystem.TH(this, command);
                    started = true;
                }
            }
            catch (Exception ex)
            {
                error = ex.ToString();
            }
            if (!started)
            {
                _session.RH(Rebex.LogLevel.Error, "Error while initializing subsystem ({0}{1}{2}): {3}", subsystemName, (command != null) ? ", " : "", command, error);
                // Returning false makes YJ answer DJ when the peer asked for a reply.
                return false;
            }
            lock (_sync)
            {
                _state |= LDV.I;
                // The window is announced by LI only after the subsystem is started, so its VH
                // value is the one used.
                _subsystem.CH();
                LI();
                if (wantReply)
                {
                    SendPacket(Rebex.Net.Protocols.Ssh.Packets.GZV.CJ);
                }
            }
            return true;
        }

        /// <summary>
        /// Attaches a given subsystem and starts it at once, with no request or reply exchanged. It
        /// returns false if the channel is not fresh or already has a subsystem.
        /// </summary>
        internal bool XJ(VKV subsystem)
        {
            if (subsystem == null)
            {
                throw new ArgumentNullException("subsystem");
            }
            lock (_sync)
            {
                if (_state != 0)
                {
                    return false;
                }
                if (_subsystem != null)
                {
                    return false;
                }
            }
            _subsystem = subsystem;
            lock (_sync)
            {
                _state |= LDV.I;
                _subsystem.CH();
                LI();
            }
            return true;
        }

        /// <summary>
        /// Handles one packet addressed to this channel, with the reader already past the channel
        /// number. Window and state changes happen under _sync, while calls into the subsystem
        /// happen outside it.
        /// </summary>
        internal void YJ(Rebex.Net.Protocols.Ssh.Packets.GZV packetType, Rebex.IO.RH reader)
        {
            // Any packet that arrives after WJ has set J is treated as a protocol error.
            if ((_state & LDV.J) == LDV.J)
            {
                throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.Q, "Received packet in an unsuitable channel state.");
            }
            switch (packetType)
            {
                case Rebex.Net.Protocols.Ssh.Packets.GZV.HJ:
                case Rebex.Net.Protocols.Ssh.Packets.GZV.JJ:
                    {
                        // For HJ packets, one extra field is read before the length and discarded.
                        if (packetType == Rebex.Net.Protocols.Ssh.Packets.GZV.HJ)
                        {
                            reader.FI();
                        }
                        int length = reader.FI();
                        // Empty data is dropped before any state or window check.
                        if (length == 0)
                        {
                            break;
                        }
                        lock (_sync)
                        {
                            if ((_state & (LDV.I | LDV.U)) != LDV.I)
                            {
                                throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.J, "Received data in an unsuitable channel state.");
                            }
                            // Example: with 1000 bytes of local window left, a 1500-byte payload
                            // is rejected instead of being delivered.
                            if (length < 0 || length > _localWindow)
                            {
                                throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.J, "Received too much data, exceeding the local window size.");
                            }
                            _localWindow -= length;
                            _bytesReceived += length;
                        }
                        OnDataReceived(reader.HI(), reader.II, length);
                        reader.PI(length);
                        break;
                    }
                case Rebex.Net.Protocols.Ssh.Packets.GZV.IJ:
                    {
                        uint increment = reader.RI();
                        lock (_sync)
                        {
                            _remoteWindow += increment;
                            // The sum is held in a long so an overflow past 4294967295 can be
                            // detected; for example, 4294967000 plus 1000 throws.
                            if (_remoteWindow > 4294967295L)
                            {
                                throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.J, "Remote window size overflow.");
                            }
                        }
                        break;
                    }
                case Rebex.Net.Protocols.Ssh.Packets.GZV.VJ:
                    {
                        lock (_sync)
                        {
                            // A second VJ from the peer is a protocol error.
                            if ((_state & LDV.U) == LDV.U)
                            {
                                throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.J, "Received EOF in an unsuitable channel state.");
                            }
                            _state |= LDV.U;
                            if (_subsystem == null)
                            {
                                // XI takes _sync again, which is allowed because the lock is
                                // reentrant for the same thread; it answers at once with PJ.
                                XI(null);
                                return;
                            }
                        }
                        _subsystem.UH();
                        break;
                    }
                case Rebex.Net.Protocols.Ssh.Packets.GZV.PJ:
                    {
                        lock (_sync)
                        {
                            // A second PJ is rejected in the same way; without a subsystem, the
                            // flag is all that changes.
                            if ((_state & LDV.L) == LDV.L)
                            {
                                throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.J, "Received EOF in an unsuitable channel state.");
                            }
                            _state |= LDV.L;
                            if (_subsystem == null)
                            {
                                return;
                            }
                        }
                        _subsystem.ZH();
                        break;
                    }
                case Rebex.Net.Protocols.Ssh.Packets.GZV.TJ:
                    {
                        Rebex.Net.Protocols.Ssh.Packets.HUV request = new Rebex.Net.Protocols.Ssh.Packets.HUV(reader);
                        bool handled = false;
                        switch (request.Q)
                        {
                            case "shell":
                                handled = StartSubsystem(null, null, request.II);
                                break;
                            case "exec":
                                handled = StartSubsystem(null, request.GI, request.II);
                                break;
                            case "subsystem":
                                handled = StartSubsystem(request.GI, null, request.II);
                                break;
                            case "pty-req":
                                // Terminal settings are accepted only before a subsystem is
                                // attached.
                                if (_subsystem == null)
                                {
                                    _terminalType = request.GI;
                                    _terminalColumns = request.JI;
                                    _terminalRows = request.HI;
                                    if (request.II)
                                    {
                                        SendPacket(Rebex.Net.Protocols.Ssh.Packets.GZV.CJ);
                                    }
                                    handled = true;
                                }
                                break;
                            case "window-change":
                                // window-change is handled only after a pty-req has stored a
                                // terminal type; the new size is also pushed to a running
                                // subsystem.
                                if (_terminalType != null)
                                {
                                    _terminalColumns = request.JI;
                                    _terminalRows = request.HI;
                                    if (_subsystem != null)
                                    {
                                        _subsystem.PH(_terminalType, _terminalColumns, _terminalRows);
                                    }
                                    if (request.II)
                                    {
                                        SendPacket(Rebex.Net.Protocols.Ssh.Packets.GZV.CJ);
                                    }
                                    handled = true;
                                }
                                break;
                        }
                        // Unknown or refused requests get DJ only when the peer asked for a reply.
                        if (!handled && request.II)
                        {
                            SendPacket(Rebex.Net.Protocols.Ssh.Packets.GZV.DJ);
                        }
                        break;
                    }
                case Rebex.Net.Protocols.Ssh.Packets.GZV.CJ:
                case Rebex.Net.Protocols.Ssh.Packets.GZV.DJ:
                    {
                        PendingRequest pending = PendingRequest.None;
                        lock (_sync)
                        {
                            // A reply with nothing pending falls through to the default case and
                            // is a protocol error.
                            if (_pendingRequests.Count > 0)
                            {
                                pending = _pendingRequests.Dequeue();
                            }
                        }
                        switch (pending)
                        {
                            case PendingRequest.Start:
                                // CJ starts the subsystem and opens the window; DJ calls ZH on it
                                // instead.
                                if (packetType == Rebex.Net.Protocols.Ssh.Packets.GZV.CJ)
                                {
                                    lock (_sync)
                                    {
                                        _state |= LDV.I;
                                    }
                                    _subsystem.CH();
                                    LI();
                                }
                                else
                                {
                                    _subsystem.ZH();
                                }
                                break;
                            default:
                                throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.J, "Unexpected packet received.");
                        }
                        break;
                    }
                default:
                    {
                        throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.J, "Unknown packet received.");
                    }
            }
        }

        /// <summary>
        /// Called by the connection's Q at shutdown. Setting J makes later XI and YI calls do
        /// nothing, SI report everything as sent and YJ throw; the subsystem is then told through
        /// ZH, outside the lock.
        /// </summary>
        internal void WJ()
        {
            lock (_sync)
            {
                _state |= LDV.J;
                if (_subsystem == null)
                {
                    return;
                }
            }
            _subsystem.ZH();
        }
    }
}
