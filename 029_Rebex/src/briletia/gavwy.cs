/*
 * Implements an SSL 3.0/TLS record layer over the socket kepqt. Incoming bytes are gathered in
 * receiveBuffer, split into records with a 5-byte header, passed through the current read cipher
 * and dispatched by content type. Outgoing data is split into fragments, framed, encrypted and
 * queued in a memory stream until fecdo sends it. Subclasses handle handshake messages through
 * ldxpc and alerts through pfsrg, start a handshake through zitlw, send records with jenpq and
 * call brxyf when the handshake is done. The handshake (sdcxy), reads (hmjzl) and renegotiation
 * (zvjcs) all drive the single receive step tqhuy in loops, and a pending cipher becomes current
 * only when a ChangeCipherSpec record is received or sent.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Rebex.Net;

namespace briletia
{
    /// <summary>
    /// Owns the socket and four cipher objects. CloseSocket disposes all four ciphers and sets
    /// state to xsrvn, which readers and writers treat as the closed state.
    /// </summary>
    internal abstract class gavwy
    {
        private utbnc tlsSocket;

        private kepqt channel;

        private ebetj timeouts;

        /// <summary>
        /// Declared volatile so that loops which read state without taking stateLock, such as those
        /// in sdcxy and zvjcs, see changes made by other threads.
        /// </summary>
        private volatile gqhew state;

        private ivqfr settings;

        private disqu pendingReadCipher;

        private disqu pendingWriteCipher;

        /// <summary>
        /// Largest plaintext fragment jenpq puts in one record; longer input is split into chunks
        /// of this size.
        /// </summary>
        public const int uvtxw = 16384;

        public const int phdmh = 16384 + 1024;

        public const int wjaqj = 16384 + 1024 + 1024;

        /// <summary>
        /// Size of every record and socket buffer: 16384 bytes of plaintext, 2048 bytes of allowed
        /// expansion and the 5-byte header, 18437 bytes in all.
        /// </summary>
        public const int xsusx = 16384 + 1024 + 1024 + 5;

        /// <summary>
        /// Number of valid bytes at the start of receiveBuffer. These may cover more than one
        /// record, and ReadRecord shifts the tail down after each record it consumes.
        /// </summary>
        private int receivedLength;

        /// <summary>
        /// Set while a handshake runs: sdcxy sets it and brxyf clears it. jltfq waits while it is
        /// true, and zvjcs refuses to start.
        /// </summary>
        protected bool furiz;

        /// <summary>
        /// True from the time jenpq queues a record until fecdo flushes the queue; zvjcs refuses
        /// its heycl path while it is set.
        /// </summary>
        private bool sendPending;

        /// <summary>
        /// Re-entrancy guard for tqhuy: a second caller that finds it set yields and returns
        /// without reading.
        /// </summary>
        private bool receiving;

        /// <summary>
        /// Set by zvjcs. While it is set, setwb does not close the connection for an alert it
        /// sends, and for an alert passed with initiated false it only sets state to gjnkz.
        /// </summary>
        private bool renegotiating;

        /// <summary>
        /// When true, jenpq places an encrypted empty application-data record before every
        /// non-empty record of type qzkxw.
        /// </summary>
        protected bool wtzcd;

        /// <summary>
        /// Protocol version as a 16-bit value with the major number in the high byte, starting at
        /// 768 = 0x0300. It is written into each outgoing header and replaced by the peer's version
        /// during the handshake.
        /// </summary>
        protected int tmslb;

        /// <summary>
        /// Makes ReportClosed raise the Closed event at most once.
        /// </summary>
        private bool closedReported;

        private auzxz logWriter;

        protected abstract void ldxpc(byte[] buffer, int offset, int count);

        protected abstract void pfsrg(byte[] buffer, int offset, int count);

        protected abstract void zitlw();

        /// <summary>
        /// Each log helper reads logWriter once into a local so the check and the call use the same
        /// writer, and does nothing when the writer's level dvhvd is above the requested level.
        /// This helper also logs a byte range.
        /// </summary>
        protected void benfx(jgygo level, string message, byte[] data, int offset, int count)
        {
            var writer = logWriter;
            if (writer != null && writer.dvhvd <= level)
            {
                writer.bzuzr(level, typeof(utbnc), channel.GetHashCode(), fb.fq(24543), message, data, offset, count);
            }
        }

        protected void sgyfb(jgygo level, string format, params object[] args)
        {
            var writer = logWriter;
            if (writer != null && writer.dvhvd <= level)
            {
                writer.dzagm(level, typeof(utbnc), channel.GetHashCode(), fb.fq(24543), abihk.ncyee(format, args));
            }
        }

        protected void govql(jgygo level, string message)
        {
            var writer = logWriter;
            if (writer != null && writer.dvhvd <= level)
            {
                writer.dzagm(level, typeof(utbnc), channel.GetHashCode(), fb.fq(24543), message);
            }
        }

        /// <summary>
        /// Takes a delegate so the message string is built only when the level check passes.
        /// </summary>
        protected void ffwjt(jgygo level, Func<string> message)
        {
            var writer = logWriter;
            if (writer != null && writer.dvhvd <= level)
            {
                writer.dzagm(level, typeof(utbnc), channel.GetHashCode(), fb.fq(24543), message());
            }
        }

        public auzxz mdgqq
        {
            get
            {
                return logWriter;
            }

            set
            {
                logWriter = value;
            }
        }

        public kepqt ltztw
        {
            get
            {
                return channel;
            }
        }

        public ebetj bkoee
        {
            get
            {
                return timeouts;
            }

            set
            {
                timeouts = value;
            }
        }

        public ivqfr itgxe
        {
            get
            {
                return settings;
            }
        }

        public gqhew eahji
        {
            get
            {
                return state;
            }
        }

        /// <summary>
        /// Casts the stored version number to tathe.
        /// </summary>
        public tathe laqxx
        {
            get
            {
                return (tathe)tmslb;
            }
        }

        /// <summary>
        /// Moves to state mlfyw under stateLock and returns false if the state was already mlfyw,
        /// so the caller learns whether it made the change.
        /// </summary>
        protected bool uprmn()
        {
            lock (stateLock)
            {
                if (state == gqhew.mlfyw)
                {
                    return false;
                }

                state = gqhew.mlfyw;
            }

            return true;
        }

        /// <summary>
        /// False only when state is xsrvn and no decrypted application data is buffered, so reads
        /// can still drain data that arrived before the close.
        /// </summary>
        public bool fwwak
        {
            get
            {
                lock (stateLock)
                {
                    if (state == gqhew.xsrvn)
                    {
                        return applicationData.Length > 0;
                    }

                    return true;
                }
            }
        }

        /// <summary>
        /// Next read cipher, set by the subclass and made current by ProcessChangeCipherSpec.
        /// </summary>
        internal disqu yqacm
        {
            get
            {
                return pendingReadCipher;
            }

            set
            {
                pendingReadCipher = value;
            }
        }

        /// <summary>
        /// Next write cipher, made current by jenpq right after it encrypts a record of type fqzuw.
        /// </summary>
        internal disqu pbafl
        {
            get
            {
                return pendingWriteCipher;
            }

            set
            {
                pendingWriteCipher = value;
            }
        }

        internal disqu vullh
        {
            get
            {
                return readCipher;
            }
        }

        internal disqu egvwo
        {
            get
            {
                return writeCipher;
            }
        }

        /// <summary>
        /// Both ciphers start as disqu.mupwz, and ProcessApplicationData uses a reference
        /// comparison with it to reject application data before the first cipher change.
        /// CloseSocket sets both to null, after which tqhuy returns without reading.
        /// </summary>
        private disqu readCipher = disqu.mupwz;

        private disqu writeCipher = disqu.mupwz;

        /// <summary>
        /// Collects handshake bytes across records, so a message that spans records, or several
        /// messages in one record, is cut at its own length.
        /// </summary>
        private readonly sxvzu handshakeBuffer = new sxvzu();

        /// <summary>
        /// Length of the handshake message being assembled, including its 4-byte header;
        /// int.MaxValue means the length has not yet been read.
        /// </summary>
        private int handshakeMessageLength = int.MaxValue;

        /// <summary>
        /// First byte of an alert that was split across records, or -1 when none is pending.
        /// </summary>
        private int pendingAlertByte = -1;

        /// <summary>
        /// Holds one record at a time: ReadRecord copies the record here and the read cipher turns
        /// it into plaintext in place.
        /// </summary>
        private readonly byte[] recordBuffer = new byte[16384 + 1024 + 1024 + 5];

        private readonly byte[] receiveBuffer = new byte[16384 + 1024 + 1024 + 5];

        private readonly sxvzu applicationData = new sxvzu();

        private readonly byte[] sendBuffer = new byte[16384 + 1024 + 1024 + 5];

        /// <summary>
        /// Scratch record used for the empty record that jenpq writes ahead of application data.
        /// </summary>
        private byte[] emptyRecordBuffer = new byte[16384 + 1024 + 1024 + 5];

        /// <summary>
        /// Encrypted records queued by jenpq until fecdo writes them to the socket in one call.
        /// </summary>
        private MemoryStream outgoing = new MemoryStream();

        /// <summary>
        /// Guards state and the flags. Where locks are nested, this one is taken inside sendLock,
        /// writeLock or readLock.
        /// </summary>
        private readonly object stateLock = new object();

        private readonly object sendLock = new object();

        private readonly object writeLock = new object();

        private readonly object readLock = new object();

        /// <summary>
        /// Starts with version 768 and state at its default value; jltfq and hmjzl reject calls
        /// until another state is set.
        /// </summary>
        protected gavwy(utbnc owner, kepqt socket, ivqfr parameters)
        {
            tlsSocket = owner;
            channel = socket;
            settings = parameters;
            tmslb = 768;
        }

        /// <summary>
        /// The body must arrive while a pending read cipher exists and must be exactly one byte
        /// equal to 1; otherwise UnexpectedMessage or DecodeError is thrown. The pending cipher
        /// then becomes current, the old one is disposed through nkdze, and the body is reported as
        /// a debug event.
        /// </summary>
        private void ProcessChangeCipherSpec(byte[] buffer, int offset, int count)
        {
            if (pendingReadCipher == null)
            {
                throw new cfdgn(thays.UnexpectedMessage, abihk.qarlp(fb.fq(44976), fb.fq(44592)));
            }

            if (count != 1)
            {
                throw new cfdgn(thays.DecodeError, abihk.qarlp(fb.fq(42789), fb.fq(44592)));
            }

            if (buffer[offset] != 1)
            {
                throw new cfdgn(thays.DecodeError, abihk.qarlp(fb.fq(42789), fb.fq(44592)));
            }

            var previous = readCipher;
            readCipher = pendingReadCipher;
            pendingReadCipher = null;
            if (previous != null)
            {
                previous.nkdze();
            }

            tlsSocket.ogojr(TlsDebugEventType.ChangeCipherSpec, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
        }

        /// <summary>
        /// ReadRecord has already rewritten this hello, and it goes whole to the handshake handler,
        /// including the rewritten header bytes.
        /// </summary>
        private void ProcessSsl2Hello(byte[] buffer, int offset, int count)
        {
            ldxpc(buffer, offset, count);
        }

        /// <summary>
        /// Appends the record body and passes each complete message to ldxpc. The message length is
        /// the 24-bit big-endian field after the type byte plus the 4 header bytes; for example,
        /// header bytes 01 00 01 2C give 4 + 300 = 304. If fewer bytes are buffered, the loop stops
        /// and the stored length is kept for the next record.
        /// </summary>
        private void ProcessHandshake(byte[] buffer, int offset, int count)
        {
            handshakeBuffer.Write(buffer, offset, count);
            while (handshakeBuffer.Length >= 4)
            {
                if (handshakeMessageLength == int.MaxValue)
                {
                    handshakeMessageLength = (4 + (handshakeBuffer[1] * 65536) + (handshakeBuffer[2] * 256) + handshakeBuffer[3]);
                }

                if (handshakeBuffer.Length >= handshakeMessageLength)
                {
                    ldxpc(handshakeBuffer.GetBuffer(), 0, handshakeMessageLength);
                    // Removes the delivered message so the next one starts at index 0.
                    handshakeBuffer.ykemc(handshakeMessageLength);
                }
                else
                {
                    break;
                }

                handshakeMessageLength = int.MaxValue;
            }
        }

        /// <summary>
        /// Alerts are two bytes each, and every complete pair goes to pfsrg. A byte left over from
        /// the previous record is first joined with the first byte of this one. An empty body is a
        /// DecodeError.
        /// </summary>
        private void ProcessAlert(byte[] buffer, int offset, int count)
        {
            if (count == 0)
            {
                throw new cfdgn(thays.DecodeError, abihk.qarlp(fb.fq(42789), fb.fq(44303)));
            }

            if (pendingAlertByte != -1)
            {
                var alert = new byte[2];
                alert[0] = (byte)pendingAlertByte;
                alert[1] = buffer[offset];
                pfsrg(alert, 0, 2);
                pendingAlertByte = -1;
                offset++;
                count--;
            }

            while (count > 1)
            {
                pfsrg(buffer, offset, 2);
                offset += 2;
                count -= 2;
            }

            /* A single byte left is kept until the second byte arrives. */
            if (count == 1)
            {
                pendingAlertByte = buffer[offset];
            }
        }

        /// <summary>
        /// Buffers decrypted application data for hmjzl. Data that arrives while the read cipher is
        /// still the initial disqu.mupwz is rejected as an unexpected message.
        /// </summary>
        private void ProcessApplicationData(byte[] buffer, int offset, int count)
        {
            lock (stateLock)
            {
                if (ReferenceEquals(readCipher, disqu.mupwz))
                {
                    throw new cfdgn(thays.UnexpectedMessage, fb.fq(45360));
                }

                applicationData.Write(buffer, offset, count);
            }
        }

        /// <summary>
        /// Reads from the socket until at least required bytes are in receiveBuffer, and returns
        /// true at once if they already are. In state gjnkz it discards the buffered bytes and
        /// returns false. Each Poll waits up to one second; a positive nptne is a total limit in
        /// milliseconds, after which a timeout is thrown, while zero or less waits indefinitely.
        /// </summary>
        private bool FillReceiveBuffer(int required)
        {
            if (receivedLength >= required)
            {
                return true;
            }

            if (state == gqhew.gjnkz)
            {
                benfx(jgygo.Debug, fb.fq(45337), receiveBuffer, 0, receivedLength);
                receivedLength = 0;
                return false;
            }

            var timeout = timeouts.nptne;
            var start = timeout > 0 ? Environment.TickCount : 0;
            do
            {
                while (channel.Poll(1000000, dswax.bqwug) == false)
                {
                    if (timeout <= 0 || Environment.TickCount - start <= timeout)
                    {
                        continue;
                    }

                    throw new cfdgn(fb.fq(28560), ssbcr.vbmkt);
                }

                int received;
                try
                {
                    if (channel.Connected)
                    {
                        // Reads into the free space after the bytes already held, never past xsusx
                        // bytes in total.
                        received = channel.Receive(receiveBuffer, receivedLength, xsusx - receivedLength, SocketFlags.None);
                    }
                    else
                    {
                        received = 0;
                    }
                }
                catch (SocketException)
                {
                    sgyfb(jgygo.Debug, fb.fq(45520), receivedLength);
                    throw;
                }
                /* Remote connection closed */
                if (received == 0)
                {
                    if (receivedLength != 0)
                    {
                        sgyfb(jgygo.Debug, fb.fq(45485), receivedLength);
                    }
                    else
                    {
                        govql(jgygo.Debug, fb.fq(45676));
                    }

                    // At end of stream the socket is closed and the close is reported. The method
                    // returns false only when the bldnq flag is set and no partial bytes were
                    // buffered; in every other case the close is an error.
                    CloseSocket();
                    ReportClosed();
                    if ((itgxe.zykxl & pnwca.bldnq) != 0 && receivedLength == 0)
                    {
                        return false;
                    }
                    else
                    {
                        throw new cfdgn(fb.fq(45120), ssbcr.lkaqs);
                    }
                }

                receivedLength += received;
            }
            while (receivedLength < required);

            return true;
        }

        /// <summary>
        /// Returns the length of one decrypted record in recordBuffer, or 0 when FillReceiveBuffer
        /// reports no data. A normal header gives the version in bytes 1–2 and the body length in
        /// bytes 3–4; for example, 16 03 01 01 00 gives version 0x0301 and a record of 256 + 5 =
        /// 261 bytes.
        /// </summary>
        private int ReadRecord()
        {
            if (FillReceiveBuffer(5) == false)
            {
                return 0;
            }

            var length = 0;
            var version = (receiveBuffer[1] << 8) + receiveBuffer[2];

            // A version outside 0x0100–0x03FF means the bytes are not a normal record header. In
            // state mlfyw they are then parsed as an SSLv2-style header instead; anything else is
            // a ProtocolVersion error.
            if (version < 256 || version >= 1024)
            {
                if (state == gqhew.mlfyw)
                {
                    // The length is built from the low six bits of byte 0 and all of byte 1. The
                    // message type sits at byte 3 when bit 7 of byte 0 is clear, and at byte 2
                    // when it is set.
                    length = ((receiveBuffer[0] & 0x3F) << 8) + receiveBuffer[1];
                    if (length > 0)
                    {
                        byte messageType;
                        if ((receiveBuffer[0] & 0x80) == 0)
                        {
                            messageType = receiveBuffer[3];
                        }
                        else
                        {
                            messageType = receiveBuffer[2];
                        }

                        // A type 1 message is rewritten in place: byte 0 receives the type, the
                        // header bytes are removed and receivedLength shrinks to match. tqhuy
                        // later routes it to ProcessSsl2Hello by that first byte.
                        if (messageType == 1)
                        {
                            if ((receiveBuffer[0] & 0x80) == 0)
                            {
                                receiveBuffer[0] = messageType;
                                receiveBuffer[1] = receiveBuffer[4];
                                Array.Copy(receiveBuffer, 5, receiveBuffer, 2, receivedLength - 5);
                                receivedLength -= 3;
                            }
                            else
                            {
                                receiveBuffer[0] = messageType;
                                receiveBuffer[1] = receiveBuffer[3];
                                receiveBuffer[2] = receiveBuffer[4];
                                Array.Copy(receiveBuffer, 5, receiveBuffer, 3, receivedLength - 5);
                                receivedLength -= 2;
                            }
                        }
                        else
                        {
                            length = 0;
                        }
                    }
                }

                if (length == 0)
                {
                    benfx(jgygo.Debug, fb.fq(45644), receiveBuffer, 0, receivedLength);
                    var header = ucfsu.dirym.GetString(receiveBuffer, 0, 4);
                    throw new cfdgn(thays.ProtocolVersion) { Data = { [fb.fq(45603)] = header } };
                }
            }
            else
            {
                length = (receiveBuffer[3] << 8) + receiveBuffer[4] + 5;
            }

            // Waits for the rest of the record; a stream that ends partway through a record is an
            // error.
            if (length > receivedLength)
            {
                if (FillReceiveBuffer(length) == false)
                {
                    throw new cfdgn(fb.fq(45120), ssbcr.lkaqs);
                }
            }

            // A different version is accepted only in state mlfyw, where it replaces tmslb; for
            // versions below 768 a fixed 5-byte reply is sent first. After the state has left
            // mlfyw, a mismatch is a ProtocolVersion error. The version compared here was read
            // from bytes 1–2 before any rewrite above.
            lock (stateLock)
            {
                if (tmslb != version)
                {
                    if (state != gqhew.mlfyw)
                    {
                        throw new cfdgn(thays.ProtocolVersion);
                    }

                    if (version < 768)
                    {
                        var reply = new byte[] { 0x80, 3, 0, 0, 1 };
                        channel.Send(reply, 0, reply.Length, SocketFlags.None);
                    }

                    tmslb = version;
                }
            }

            // prpdm works on recordBuffer in place and returns the resulting length. The consumed
            // record is then removed from receiveBuffer and any following bytes are moved to the
            // front.
            Array.Copy(receiveBuffer, 0, recordBuffer, 0, length);
            var result = readCipher.prpdm(recordBuffer, length);
            receivedLength -= length;
            Array.Copy(receiveBuffer, length, receiveBuffer, 0, receivedLength);
            return result;
        }

        /// <summary>
        /// Performs one receive step: reads one record and dispatches it by the content type in its
        /// first byte, ignoring records of 5 bytes or fewer. Errors are passed to HandleError,
        /// which logs them, closes or alerts and returns the exception that is thrown. The
        /// receiving flag is cleared on every exit.
        /// </summary>
        internal void tqhuy()
        {
            lock (stateLock)
            {
                // Another thread is already receiving, so this call yields its time slice and
                // returns, and the caller's loop tries again.
                if (receiving)
                {
                    Thread.Sleep(0);
                    return;
                }

                receiving = true;
            }

            try
            {
                if (readCipher == null)
                {
                    return;
                }

                var count = ReadRecord();
                if (count == 0)
                {
                    return;
                }

                benfx(jgygo.Verbose, fb.fq(45755), recordBuffer, 0, count);
                if (count > 5)
                {
                    switch (recordBuffer[0])
                    {
                        case 1:
                            ProcessSsl2Hello(recordBuffer, 0, count);
                            break;
                        case 22:
                            ProcessHandshake(recordBuffer, 5, count - 5);
                            break;
                        case 20:
                            ProcessChangeCipherSpec(recordBuffer, 5, count - 5);
                            break;
                        case 21:
                            ProcessAlert(recordBuffer, 5, count - 5);
                            break;
                        case 23:
                            ProcessApplicationData(recordBuffer, 5, count - 5);
                            break;
                        default:
                            tlsSocket.ogojr(TlsDebugEventType.UnknownMessageType, wnenj.skfea, cnvhp.bistz, recordBuffer, 5, count - 5);
                            break;
                    }
                }
            }
            catch (SocketException ex)
            {
                throw HandleError(ex, fb.fq(45713));
            }
            catch (Exception ex)
            {
                // cfdgn errors are logged without extra message text; other errors are logged with
                // one.
                throw HandleError(ex, ex is cfdgn ? (string)null : fb.fq(45711));
            }
            finally
            {
                lock (stateLock)
                {
                    receiving = false;
                }
            }
        }

        /// <summary>
        /// Input longer than uvtxw is sent in uvtxw-sized chunks by recursion, so 40000 bytes
        /// become records of 16384, 16384 and 7232 bytes. Each record gets a 5-byte header with the
        /// current version and the plaintext length, is encrypted by the write cipher and is
        /// appended to outgoing. Nothing is sent until fecdo runs.
        /// </summary>
        protected void jenpq(jelew recordType, byte[] buffer, int offset, int count)
        {
            while (count > uvtxw)
            {
                jenpq(recordType, buffer, offset, uvtxw);
                offset += uvtxw;
                count -= uvtxw;
            }

            lock (sendLock)
            {
                Array.Copy(buffer, offset, sendBuffer, 5, count);
                sendBuffer[0] = (byte)recordType;
                sendBuffer[1] = (byte)(tmslb >> 8);
                sendBuffer[2] = (byte)(tmslb & 0xFF);
                sendBuffer[3] = (byte)(count >> 8);
                sendBuffer[4] = (byte)(count & 0xFF);
                // With wtzcd set, a zero-length record of type 23 is encrypted and queued before
                // each non-empty qzkxw record.
                if (count > 0 && wtzcd && recordType == jelew.qzkxw)
                {
                    emptyRecordBuffer[0] = 23;
                    emptyRecordBuffer[1] = sendBuffer[1];
                    emptyRecordBuffer[2] = sendBuffer[2];
                    emptyRecordBuffer[3] = 0;
                    emptyRecordBuffer[4] = 0;
                    benfx(jgygo.Verbose, fb.fq(45084), emptyRecordBuffer, 0, 5);
                    var emptyLength = writeCipher.prpdm(emptyRecordBuffer, 5);
                    outgoing.Write(emptyRecordBuffer, 0, emptyLength);
                }

                benfx(jgygo.Verbose, fb.fq(45084), sendBuffer, 0, count + 5);
                count = writeCipher.prpdm(sendBuffer, count + 5);
                // The fqzuw record itself is encrypted with the old cipher. The pending write
                // cipher then takes over for every later record, and the old one is disposed.
                if (recordType == jelew.fqzuw)
                {
                    var previous = writeCipher;
                    writeCipher = pendingWriteCipher;
                    pendingWriteCipher = null;
                    if (previous != null)
                    {
                        previous.nkdze();
                    }
                }

                outgoing.Write(sendBuffer, 0, count);
                lock (stateLock)
                {
                    sendPending = true;
                }
            }
        }

        /// <summary>
        /// Sends all queued records in one Send call. The queue is emptied and sendPending is
        /// cleared even when Send throws, so data from a failed send is not resent.
        /// </summary>
        internal void fecdo()
        {
            lock (sendLock)
            {
                if (outgoing.Length == 0)
                {
                    return;
                }

                try
                {
                    channel.Send(outgoing.GetBuffer(), 0, (int)outgoing.Length, SocketFlags.None);
                }
                finally
                {
                    outgoing.SetLength(0);
                    lock (stateLock)
                    {
                        sendPending = false;
                    }
                }
            }
        }

        /// <summary>
        /// Marks the handshake as complete. State mlfyw moves to urntt while any other state is
        /// kept, furiz is cleared so waiting writers and sdcxy can continue, and the Secured event
        /// is raised.
        /// </summary>
        internal void brxyf()
        {
            lock (stateLock)
            {
                if (state == gqhew.mlfyw)
                {
                    state = gqhew.urntt;
                }

                furiz = false;
            }

            tlsSocket.lephr(TlsDebugEventType.Secured, wnenj.uvpvm, cnvhp.ammxv);
        }

        /// <summary>
        /// Sends an alert with the given level and description; initiated is false when answering
        /// the peer. Level 2 or description 0 closes the connection once the alert is flushed:
        /// state becomes xsrvn, the send side is shut down, and the socket is closed if the peer
        /// started the close.
        /// </summary>
        protected void setwb(byte level, byte description, bool initiated)
        {
            var alert = new dnifl(level, description);

            byte[] alertData = alert.lgcwq();
            var closing = (level == 2) || (description == 0);
            bool renegotiation;
            lock (stateLock)
            {
                renegotiation = renegotiating;
            }

            // An alert with description 0 that this side starts is skipped when the connection
            // never started or flag jhywd is set.
            if (description == 0 && renegotiation == false && initiated == true)
            {
                lock (stateLock)
                {
                    if (state == default(gqhew) || (itgxe.zykxl & pnwca.jhywd) == pnwca.jhywd)
                    {
                        return;
                    }
                }
            }

            // During renegotiation, an alert from the peer only sets state gjnkz, which makes
            // FillReceiveBuffer stop; an alert this side sends does not close the connection.
            if (renegotiation)
            {
                if (initiated == false)
                {
                    lock (stateLock)
                    {
                        state = gqhew.gjnkz;
                    }

                    return;
                }

                closing = false;
            }

            sgyfb(alert.xmcab ? jgygo.Info : jgygo.Debug, fb.fq(45140), alert);
            tlsSocket.ogojr(TlsDebugEventType.Alert, wnenj.yryab, cnvhp.ammxv, alertData, 0, alertData.Length);
            if (closing == true)
            {
                // The close is reported before sending, so the Closed event is raised even if
                // sending fails.
                ReportClosed();
            }

            try
            {
                jenpq(alert.dyzdl, alertData, 0, alertData.Length);
                fecdo();
                if (closing == true)
                {
                    lock (stateLock)
                    {
                        state = gqhew.xsrvn;
                        channel.Shutdown(SocketShutdown.Send);
                    }

                    if (initiated == false)
                    {
                        CloseSocket();
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the socket is closed. Socket and disposal errors during a closing
                // alert are ignored; other errors go through HandleError.
                CloseSocket();
                if ((ex is SocketException || ex is ObjectDisposedException) && closing == true)
                {
                    return;
                }

                throw HandleError(ex, fb.fq(45173));
            }
        }

        /// <summary>
        /// Rejected before the connection starts and after it closes. Otherwise it waits in 1 ms
        /// steps while a handshake holds furiz, then sends the data as qzkxw records and flushes at
        /// once. writeLock keeps the records of concurrent writes from interleaving.
        /// </summary>
        public void jltfq(byte[] buffer, int offset, int count)
        {
            lock (writeLock)
            {
                bool busy;
                lock (stateLock)
                {
                    if (state == default(gqhew))
                    {
                        throw new cfdgn(fb.fq(44590));
                    }

                    if (state == gqhew.xsrvn)
                    {
                        throw new InvalidOperationException(fb.fq(45611));
                    }

                    busy = furiz;
                }

                while (busy == true)
                {
                    Thread.Sleep(1);
                    lock (stateLock)
                    {
                        busy = furiz;
                    }
                }

                jenpq(jelew.qzkxw, buffer, offset, count);
                try
                {
                    fecdo();
                }
                catch (Exception ex)
                {
                    throw HandleError(ex, fb.fq(44971));
                }
            }
        }

        /// <summary>
        /// Copies up to count bytes of decrypted application data into buffer and returns the
        /// number copied; 0 means closed with nothing buffered. Without noWait it runs tqhuy until
        /// data arrives or the state becomes xsrvn. With noWait it runs at most one receive step
        /// and may return 0 while the connection is still open.
        /// </summary>
        public int hmjzl(byte[] buffer, int offset, int count, bool noWait)
        {
            lock (readLock)
            {
                lock (stateLock)
                {
                    if (state == default(gqhew))
                    {
                        throw new cfdgn(fb.fq(44590));
                    }

                    if (applicationData.Length == 0 && state == gqhew.xsrvn)
                    {
                        return 0;
                    }
                }

                try
                {
                    do
                    {
                        lock (stateLock)
                        {
                            if (applicationData.Length > 0)
                            {
                                break;
                            }

                            if (state == gqhew.xsrvn)
                            {
                                return 0;
                            }
                        }

                        tqhuy();
                    }
                    while (noWait == false);

                    // Copies from the front of the buffered data and removes what was copied; the
                    // rest stays for the next call.
                    var copied = Math.Min(count, (int)applicationData.Length);
                    Array.Copy(applicationData.GetBuffer(), 0, buffer, offset, copied);
                    applicationData.ykemc(copied);
                    return copied;
                }
                finally
                {
                    // Clears receiving on every exit, as tqhuy does.
                    lock (stateLock)
                    {
                        receiving = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns at once if a handshake is already running. Otherwise it sets furiz, lets the
        /// subclass start the handshake through zitlw and runs tqhuy until brxyf clears furiz. If
        /// the connection closes first, it returns quietly when flag maoqg is set and throws
        /// otherwise, adding extra text when jraua equals exactly oudwt.
        /// </summary>
        public void sdcxy()
        {
            lock (stateLock)
            {
                if (furiz)
                {
                    return;
                }

                furiz = true;
            }

            if ((itgxe.jraua & lkwtk.oudwt) != 0)
            {
                govql(jgygo.Info, fb.fq(45070));
            }

            zitlw();
            while (furiz == true)
            {
                tqhuy();
                if (state == gqhew.xsrvn)
                {
                    if ((itgxe.zykxl & pnwca.maoqg) != 0)
                    {
                        furiz = false;
                        return;
                    }

                    govql(jgygo.Debug, fb.fq(45222));
                    var message = fb.fq(45120);
                    if (itgxe.jraua == lkwtk.oudwt)
                    {
                        message += fb.fq(45437);
                    }

                    throw new cfdgn(message, ssbcr.lkaqs);
                }
            }
        }

        /// <summary>
        /// True when received bytes that ReadRecord has not yet consumed remain in receiveBuffer.
        /// </summary>
        internal bool htkhv
        {
            get
            {
                return receivedLength > 0;
            }
        }

        /// <summary>
        /// Number of decrypted application-data bytes waiting for hmjzl.
        /// </summary>
        public int tivst
        {
            get
            {
                return (int)applicationData.Length;
            }
        }

        /// <summary>
        /// Starts only from state urntt, and fails while a handshake or another renegotiation is
        /// running. With flag heycl it instead marks the connection closed, refusing if a receive
        /// or a flush is pending. Otherwise it sends a level-1 alert with description 0, which does
        /// not close while renegotiating, and runs tqhuy until the state leaves urntt; ending in
        /// xsrvn is an error.
        /// </summary>
        public void zvjcs()
        {
            lock (stateLock)
            {
                if (furiz || renegotiating)
                {
                    throw new cfdgn(fb.fq(45572));
                }

                if (state != gqhew.urntt)
                {
                    return;
                }

                renegotiating = true;
            }

            if ((itgxe.zykxl & pnwca.heycl) != 0)
            {
                if (receiving || sendPending == true)
                {
                    throw new cfdgn(fb.fq(45572));
                }

                lock (stateLock)
                {
                    state = gqhew.xsrvn;
                }

                return;
            }

            setwb(1, 0, true);
            while (state == gqhew.urntt)
            {
                tqhuy();
            }

            if (state == gqhew.xsrvn)
            {
                throw new cfdgn(fb.fq(45120), ssbcr.lkaqs);
            }
        }

        /// <summary>
        /// Raises the Closed event once; later calls return without effect.
        /// </summary>
        private void ReportClosed()
        {
            var alreadyReported = closedReported;
            if (alreadyReported == false)
            {
                closedReported = true;
            }
            else
            {
                return;
            }

            tlsSocket.lephr(TlsDebugEventType.Closed, wnenj.uvpvm, cnvhp.ammxv);
        }

        /// <summary>
        /// Logs the error, marks the connection closed and builds the exception to throw. Socket
        /// errors with codes 10038, 10053 or 10054 become a new cfdgn that is returned unwrapped.
        /// Other cfdgn errors are returned through cfdgn.kdeer, and anything else is wrapped as an
        /// InternalError cfdgn.
        /// </summary>
        private Exception HandleError(Exception error, string message)
        {
            if (message != null)
            {
                sgyfb(jgygo.Debug, message + fb.fq(45146), error);
            }
            else
            {
                govql(jgygo.Debug, error.ToString());
            }

            var wrap = true;
            cfdgn tlsError;
            var existingError = error as cfdgn;
            var socketError = error as SocketException;
            switch (socketError == null ? 0 : wnkqz.bnnqb(socketError))
            {
                case 10038:
                case 10053:
                case 10054:
                    error = tlsError = new cfdgn(fb.fq(45120), ssbcr.lkaqs, error);
                    wrap = false;
                    break;
                default:
                    tlsError = existingError;
                    break;
            }

            // Only on the first error: the socket is closed directly when tlsError.hiqfs is true
            // or nzhxx.dkflq returns true. Otherwise a level-2 alert is sent with the error's own
            // description, or 80 when it has none, and any failure of that send is ignored.
            if (state != gqhew.xsrvn)
            {
                lock (stateLock)
                {
                    state = gqhew.xsrvn;
                }

                if ((tlsError != null && tlsError.hiqfs) || nzhxx.dkflq(error))
                {
                    CloseSocket();
                }
                else
                {
                    try
                    {
                        setwb(2, tlsError?.wjafe != null ? tlsError.wjafe.alozn : (byte)80, true);
                    }
                    catch
                    {
                    }
                }
            }

            ReportClosed();
            return tlsError == null ? new cfdgn(btfdc.pkmdq, thays.InternalError, error.Message, error)
                : (wrap == false ? tlsError : cfdgn.kdeer(tlsError));
        }

        /// <summary>
        /// Marks the connection closed, closes the socket, and disposes and clears all four ciphers
        /// under stateLock. Any exception here is ignored, so a failure in one step skips the steps
        /// after it.
        /// </summary>
        private void CloseSocket()
        {
            lock (stateLock)
            {
                state = gqhew.xsrvn;
                try
                {
                    channel.Close();
                    if (readCipher != null)
                    {
                        readCipher.nkdze();
                        readCipher = null;
                    }

                    if (writeCipher != null)
                    {
                        writeCipher.nkdze();
                        writeCipher = null;
                    }

                    if (pendingReadCipher != null)
                    {
                        pendingReadCipher.nkdze();
                        pendingReadCipher = null;
                    }

                    if (pendingWriteCipher != null)
                    {
                        pendingWriteCipher.nkdze();
                        pendingWriteCipher = null;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// If the connection is already closed, this only releases the socket and the ciphers.
        /// Otherwise it marks the connection closed, tries to send a level-1 alert with description
        /// 0 while ignoring errors, and always closes the socket.
        /// </summary>
        public void rkcsh()
        {
            lock (stateLock)
            {
                if (state == gqhew.xsrvn)
                {
                    CloseSocket();
                    return;
                }

                state = gqhew.xsrvn;
            }

            try
            {
                setwb(1, 0, true);
            }
            catch
            {
            }
            finally
            {
                CloseSocket();
            }
        }
    }
}
