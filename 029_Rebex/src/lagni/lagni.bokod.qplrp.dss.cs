/*
 * Implements a TLS/SSL record layer over an xvjbg transport; subclasses supply handshake handling
 * through three abstract hooks. Incoming bytes collect in receiveBuffer, ReceivePacketAsync cuts
 * them into records and runs each through readCipher into packetBuffer, and ProcessPacketAsync
 * dispatches them by content type, queuing application data in applicationData for acpsb. Outgoing
 * data is framed and passed through writeCipher in tgezh, held in outgoing, and written to the
 * socket by hrpzj. The connection state, the purmo negotiation flag and the receiving, sending and
 * unprotecting flags are shared by these paths and are mostly changed under stateLock. Errors from
 * either direction go through HandleErrorAsync, which marks the connection closed, may send a
 * fatal alert and returns the exception to throw.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace lagni
{
  /// <summary>
  /// state starts at its default, which dqmrr and acpsb reject as not secured. pjlus moves it to
  /// mgxbq.prslb, ihaeu to mgxbq.tfjzg, and close or error paths to mgxbq.nlkyn; llebr sets
  /// mgxbq.dkjwx during unprotect without leaveOpen. Records are received only through ugdmc, which
  /// runs one receive at a time.
  /// </summary>
  internal abstract class qplrp
  {
    private sufit eventSink;
    private ietav timeouts;
    /// <summary>
    /// Volatile; loops in oqivg and ipjel read it without taking stateLock, so each read sees the
    /// latest write.
    /// </summary>
    private volatile mgxbq state;
    private Rebex.Net.TlsParameters parameters;
    /// <summary>
    /// Cipher the handshake prepares for the next incoming ChangeCipherSpec.
    /// ProcessChangeCipherSpec moves it into readCipher and rejects a ChangeCipherSpec while it is
    /// null.
    /// </summary>
    private khuly pendingReadCipher;
    /// <summary>
    /// tgezh moves this into writeCipher only after a ChangeCipherSpec record (nojla.oiiwk) has
    /// been encrypted, so that record itself still leaves under the old cipher.
    /// </summary>
    private khuly pendingWriteCipher;
    /// <summary>
    /// Largest plaintext body per record; tgezh splits longer writes into chunks of this size.
    /// </summary>
    public const int hmfty = 16384;
    public const int hmlkc = 17408;
    public const int otdsh = 18432;
    /// <summary>
    /// Size of every record buffer: 18432 plus the 5-byte record header. ReceivePacketAsync rejects
    /// any declared record longer than this.
    /// </summary>
    public const int ojrhw = 18437;
    /// <summary>
    /// Count of raw bytes held at the start of receiveBuffer; after a record is consumed, this may
    /// still include the start of the next one.
    /// </summary>
    private int receivedLength;
    /// <summary>
    /// True while negotiation runs: oqivg sets it, ihaeu clears it, and dqmrr waits for it to drop
    /// before sending.
    /// </summary>
    protected bool purmo;
    private bool sending;
    private bool receiving;
    private bool unprotecting;
    /// <summary>
    /// When set, tgezh puts an encrypted empty record before each non-empty record of type
    /// nojla.jzapc.
    /// </summary>
    protected bool ckbmv;
    /// <summary>
    /// Record-layer version written into each outgoing header and compared with each incoming one.
    /// It starts at 0x0301, or 0x0300 when SSL30 is enabled, and during negotiation it takes the
    /// version the peer sends.
    /// </summary>
    protected int ravdx;
    /// <summary>
    /// Lets ReportClosed raise the Closed debug event at most once.
    /// </summary>
    private bool closedReported;
    private Rebex.ILogWriter logWriter;
    protected hvjeh cixep;
    private xvjbg socket;
    /// <summary>
    /// Records go through the initial khuly.kygfh instance until a ChangeCipherSpec replaces it.
    /// ProcessApplicationDataAsync refuses data while it is still in place, and null means
    /// CloseSocketAsync has disposed it.
    /// </summary>
    private khuly readCipher = khuly.kygfh;
    private khuly writeCipher = khuly.kygfh;
    private readonly kxomh handshakeData = new kxomh();
    /// <summary>
    /// int.MaxValue means the length of the next handshake message has not been parsed yet.
    /// </summary>
    private int handshakeMessageLength = int.MaxValue;
    /// <summary>
    /// First byte of an alert split across records, or -1 when none is pending.
    /// </summary>
    private int pendingAlertByte = -1;
    /// <summary>
    /// Receives a copy of one whole record, which readCipher.xweaf processes in place, returning
    /// the resulting length.
    /// </summary>
    private readonly byte[] packetBuffer = new byte[18437];
    /// <summary>
    /// Raw bytes from the socket, accumulated until a whole record is present.
    /// </summary>
    private readonly byte[] receiveBuffer = new byte[18437];
    /// <summary>
    /// Received application plaintext waiting for acpsb; qmtnl reports its length.
    /// </summary>
    private readonly kxomh applicationData = new kxomh();
    private readonly byte[] sendBuffer = new byte[18437];
    /// <summary>
    /// Scratch buffer for the 5-byte empty record that tgezh may put first.
    /// </summary>
    private byte[] emptyRecordBuffer = new byte[18437];
    /// <summary>
    /// Encrypted records waiting to be written; hrpzj sends all of its content and EndSendingAsync
    /// empties it.
    /// </summary>
    private MemoryStream outgoing = new MemoryStream();
    /// <summary>
    /// Taken around reads and writes of state and of the receiving, sending and unprotecting flags.
    /// </summary>
    private readonly vhzsk stateLock = new vhzsk();
    private readonly xlths operationState = new xlths();
    private readonly vhzsk sendLock = new vhzsk();
    /// <summary>
    /// writeLock spans all of dqmrr and readLock all of acpsb, so calls of each kind run one after
    /// another.
    /// </summary>
    private readonly vhzsk writeLock = new vhzsk();
    private readonly vhzsk readLock = new vhzsk();

    protected qplrp(sufit debugSink, xvjbg transport, Rebex.Net.TlsParameters tlsParameters)
    {
      vdagn = transport;
      eventSink = debugSink;
      parameters = tlsParameters;
      // Initial record version is 769 (0x0301) unless the versions from cxuoa() include SSL30,
      // which gives 768 (0x0300).
      ravdx = (tlsParameters.cxuoa() & Rebex.Net.TlsVersion.SSL30) == 0 ? 769 : 768;
    }

    protected abstract Task mwbbo(byte[] buffer, int offset, int count);

    protected abstract Task pbgjk(byte[] buffer, int offset, int count);

    protected abstract Task vlwpi();

    public Rebex.ILogWriter cnjbu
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

    /// <summary>
    /// Logging helpers write only when a writer is set and its Level is at or below the requested
    /// level. Each entry is tagged with the transport's hash code.
    /// </summary>
    protected void vzakc(Rebex.LogLevel logLevel, string text, byte[] buffer, int offset, int count)
    {
      var currentTlsLogWriter = logWriter;
      if (currentTlsLogWriter != null && currentTlsLogWriter.Level <= logLevel)
      {
        currentTlsLogWriter.Write(logLevel, typeof(Rebex.Net.TlsSocket), vdagn.GetHashCode(), "TLS", text, buffer, offset, count);
      }
    }

    protected void mgybf(Rebex.LogLevel level, string text, params object[] args)
    {
      var currentTlsLogWriter = logWriter;
      if (currentTlsLogWriter != null && currentTlsLogWriter.Level <= level)
      {
        currentTlsLogWriter.Write(level, typeof(Rebex.Net.TlsSocket), vdagn.GetHashCode(), "TLS", adgom.hapyi(text, args));
      }
    }

    protected void uwinv(Rebex.LogLevel level, string text)
    {
      var currentTlsLogWriter = logWriter;
      if (currentTlsLogWriter != null && currentTlsLogWriter.Level <= level)
      {
        currentTlsLogWriter.Write(level, typeof(Rebex.Net.TlsSocket), vdagn.GetHashCode(), "TLS", text);
      }
    }

    internal khuly tdpcx
    {
      get { return pendingReadCipher; }
      set { pendingReadCipher = value; }
    }

    internal khuly ftdhb
    {
      get { return pendingWriteCipher; }
      set { pendingWriteCipher = value; }
    }

    internal khuly swnta
    {
      get { return readCipher; }
    }

    internal khuly iodne
    {
      get { return writeCipher; }
    }

    /// <summary>
    /// True while undecoded bytes of a following record sit in receiveBuffer.
    /// </summary>
    internal bool lwsug
    {
      get
      {
        return receivedLength > 0;
      }
    }

    public int qmtnl
    {
      get
      {
        return (int)applicationData.Length;
      }
    }

    public xvjbg vdagn
    {
      get
      {
        return socket;
      }

      private set
      {
        socket = value;
      }
    }

    public ietav tiylc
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

    public Rebex.Net.TlsParameters ihgak
    {
      get
      {
        return parameters;
      }
    }

    public mgxbq nezqc
    {
      get
      {
        return state;
      }
    }

    protected xlths funte
    {
      get
      {
        return operationState;
      }
    }

    public Rebex.Net.TlsProtocol mjqnf
    {
      get
      {
        return (Rebex.Net.TlsProtocol)ravdx;
      }
    }

    /// <summary>
    /// Enters negotiation once: it returns false if state is already prslb, otherwise it sets
    /// prslb. If cixep is still hvjeh.tioyd, it becomes hvjeh.tggje for a client and hvjeh.dtjwg
    /// otherwise.
    /// </summary>
    protected async Task<bool> pjlus()
    {
      using (await ltlue.aratg(stateLock.thvkr(), false))
      {
        if (state == mgxbq.prslb)
        {
          return false;
        }

        state = mgxbq.prslb;
        if (cixep == hvjeh.tioyd)
        {
          cixep = (ihgak.Entity == Rebex.Net.TlsConnectionEnd.Client) ? hvjeh.tggje : hvjeh.dtjwg;
        }
      }

      return true;
    }

    public Task<bool> sziqf
    {
      get
      {
        return IsOpenOrHasDataAsync();
      }
    }

    /// <summary>
    /// True while the connection is not closed. After a close it stays true as long as received
    /// plaintext remains, so a reader can drain data that arrived earlier.
    /// </summary>
    private async Task<bool> IsOpenOrHasDataAsync()
    {
      using (await ltlue.aratg(stateLock.thvkr(), false))
      {
        return state != mgxbq.nlkyn || applicationData.Length > 0;
      }
    }

    /// <summary>
    /// Accepts a ChangeCipherSpec only when pendingReadCipher is ready and the body is exactly the
    /// single byte 0x01. It then swaps pendingReadCipher in for reading and disposes the cipher it
    /// replaces.
    /// </summary>
    private void ProcessChangeCipherSpec(byte[] buffer, int offset, int count)
    {
      fparg.pgesn(ref cixep, jxrdh.neasu, parameters.Entity);

      if (pendingReadCipher == null)
      {
        throw new Rebex.Net.TlsException(upqfz.onbxfi, adgom.uaohe("Received unexpected {0}.", "ChangeCipherSpec"));
      }

      if (count != 1)
      {
        throw new Rebex.Net.TlsException(upqfz.tibdch, adgom.uaohe("Invalid {0} message.", "ChangeCipherSpec"));
      }

      var byte0 = buffer[offset];
      if (byte0 != 0x01)
      {
        throw new Rebex.Net.TlsException(upqfz.tibdch, adgom.uaohe("Invalid {0} message.", "ChangeCipherSpec"));
      }

      khuly previous = readCipher;
      readCipher = pendingReadCipher;
      pendingReadCipher = null;
      if (previous != null)
      {
        previous.ixyco();
      }

      eventSink.tfwte(Rebex.Net.TlsDebugEventType.ChangeCipherSpec, xojky.qgwzh, vkwrd.onkxi, buffer, offset, count);
    }

    /// <summary>
    /// Rewritten SSLv2-style Client Hello records are passed whole, header included, to the
    /// handshake hook.
    /// </summary>
    private async Task ProcessSsl2HandshakeAsync(byte[] buffer, int offset, int count)
    {
      await ltlue.qmzbh(mwbbo(buffer, offset, count), false);
    }

    /// <summary>
    /// Reassembles handshake messages that may be split across records or packed several to a
    /// record. Bytes are appended to handshakeData, and each complete message is handed to mwbbo
    /// and then removed from the front.
    /// </summary>
    private async Task ProcessHandshakeAsync(byte[] buffer, int offset, int count)
    {
      handshakeData.Write(buffer, offset, count);

      while (handshakeData.Length >= 4)
      {
        if (handshakeMessageLength == int.MaxValue)
        {
          // The 4-byte message header holds a type byte and a 24-bit big-endian body length. For
          // example, header bytes 01 00 01 00 give 4 + 0x000100 = 260 bytes, header included.
          handshakeMessageLength = 4 + handshakeData[1] * 0x10000 + handshakeData[2] * 0x100 + handshakeData[3];
        }

        if (handshakeData.Length < handshakeMessageLength)
        {
          break;
        }

        await ltlue.qmzbh(mwbbo(handshakeData.GetBuffer(), 0, handshakeMessageLength), false);
        handshakeData.zsxqw(handshakeMessageLength);
        // Reset so the next pass parses the following header.
        handshakeMessageLength = int.MaxValue;
      }
    }

    /// <summary>
    /// Alerts are two bytes each. Every full pair goes to pbgjk, and a trailing odd byte waits in
    /// pendingAlertByte to pair with the first byte of the next alert record. For example, a 3-byte
    /// body delivers one alert and stores one byte, which a following 1-byte record completes.
    /// </summary>
    private async Task ProcessAlertAsync(byte[] buffer, int offset, int count)
    {
      // An empty alert body is a protocol error.
      if (count == 0)
      {
        throw new Rebex.Net.TlsException(upqfz.tibdch, adgom.uaohe("Invalid {0} message.", "Alert"));
      }

      if (pendingAlertByte != -1)
      {
        var p = new byte[] { (byte)pendingAlertByte, buffer[offset], };
        await ltlue.qmzbh(pbgjk(p, 0, 2), false);
        pendingAlertByte = -1;
        offset++;
        count--;
      }

      while (count > 1)
      {
        await ltlue.qmzbh(pbgjk(buffer, offset, 2), false);
        offset += 2;
        count -= 2;
      }

      if (count == 1)
      {
        pendingAlertByte = buffer[offset];
      }
    }

    /// <summary>
    /// Accepted only after a ChangeCipherSpec has replaced the initial cipher. The plaintext is
    /// appended under stateLock because acpsb reads and trims the same buffer.
    /// </summary>
    private async Task ProcessApplicationDataAsync(byte[] buffer, int offset, int count)
    {
      using (await ltlue.aratg(stateLock.thvkr(), false))
      {
        if (readCipher == khuly.kygfh)
        {
          throw new Rebex.Net.TlsException(upqfz.onbxfi, "Received unencrypted application data.");
        }

        applicationData.Write(buffer, offset, count);
      }
    }

    /// <summary>
    /// Ensures receiveBuffer holds at least count bytes, reading more from the socket into its free
    /// tail. It returns false when the connection is already closed or was silently closed.
    /// </summary>
    private async Task<bool> ReceiveAtLeastAsync(int count)
    {
      if (receivedLength >= count)
      {
        return true;
      }

      if (state == mgxbq.nlkyn)
      {
        // Leftover bytes after a close can never form a record, so they are logged and dropped.
        vzakc(Rebex.LogLevel.Debug, "Incomplete TLS packet received before closed connection:", receiveBuffer, 0, receivedLength);
        receivedLength = 0;
        return false;
      }

      while (true)
      {
        int received;

        try
        {
          // Reads into the space after the buffered bytes, never past the 18437-byte buffer end.
          var segment = dmndj.fhbkd(receiveBuffer, receivedLength, ojrhw - receivedLength);
          received = await ltlue.aratg(((mwqly)vdagn).ReceiveAsync((ArraySegment<byte>)segment), false);
        }
        catch (SocketException)
        {
          mgybf(Rebex.LogLevel.Debug, "TLS socket error, {0} bytes of data were received.", receivedLength);
          throw;
        }

        // A zero-byte read means the peer closed the socket.
        if (received == 0)
        {
          if (receivedLength != 0)
          {
            mgybf(Rebex.LogLevel.Debug, "TLS socket was closed abruptly, {0} bytes of data were received.", receivedLength);
          }
          else
          {
            uwinv(Rebex.LogLevel.Debug, "TLS socket was closed abruptly.");
          }

          await ltlue.qmzbh(CloseSocketAsync(), false);
          ReportClosed();

          // A silent close is tolerated only when AllowSilentClose is set and no partial record
          // was pending; any other silent close throws.
          if ((ihgak.Options & Rebex.Net.TlsOptions.AllowSilentClose) == 0 || receivedLength != 0)
          {
            throw new Rebex.Net.TlsException("Connection was closed by the remote connection end.", Rebex.Net.NetworkSessionExceptionStatus.ConnectionClosed);
          }

          return false;
        }

        receivedLength += received;

        if (receivedLength >= count)
        {
          return true;
        }
      }
    }

    /// <summary>
    /// Reads one whole record, checks its header, copies it into packetBuffer and runs readCipher
    /// over it. It returns the processed length, or 0 if the connection closed before a header
    /// arrived. The consumed bytes are removed from the front of receiveBuffer, so any following
    /// bytes stay for the next call.
    /// </summary>
    private async Task<int> ReceivePacketAsync()
    {
      try
      {
        // Five bytes cover the record header: the type, two version bytes and a two-byte length.
        if (!await ltlue.aratg(cyzwn.skjbv(ReceiveAtLeastAsync(5), timeouts.yagdw), false))
        {
          return 0;
        }
      }
      catch (TimeoutException x)
      {
        throw new Rebex.Net.TlsException("The operation was not completed within the specified time limit.", Rebex.Net.NetworkSessionExceptionStatus.Timeout, x);
      }

      int packetLength = 0;
      int version = (receiveBuffer[1] << 8) + receiveBuffer[2];
      // A version outside 0x0100..0x03FF is not an SSL 3.0/TLS header. During negotiation it may
      // be an SSLv2 header; otherwise packetLength stays 0 and the record is rejected.
      if (version < 256 || version >= 1024)
      {
        if (state == mgxbq.prslb)
        {
          // The SSLv2 length is 14 bits across the first two bytes. The message type sits after a
          // 2-byte header when the top bit of byte 0 is set, and after a 3-byte header otherwise.
          packetLength = ((receiveBuffer[0] & 0x3F) << 8) + receiveBuffer[1];
          if (packetLength > 0)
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

            // Client Hello can be enveloped in an SSLv2-style record.
            if (messageType == 0x01)
            {
              // With the top bit clear the header was 3 bytes, so the type moves to byte 0 and the
              // two version bytes after it follow, removing 3 bytes. The length field counted only
              // the bytes after the header, so a length of 46 leaves exactly 46 rewritten bytes.
              if ((receiveBuffer[0] & 0x80) == 0)
              {
                receiveBuffer[0] = messageType;
                receiveBuffer[1] = receiveBuffer[4];
                Array.Copy(receiveBuffer, 5, receiveBuffer, 2, receivedLength - 5);
                receivedLength -= 3;
              }
              else
              {
                // With a 2-byte header the type sits at byte 2 and its version bytes at 3 and 4;
                // removing the header shortens the data by 2.
                receiveBuffer[0] = messageType;
                receiveBuffer[1] = receiveBuffer[3];
                receiveBuffer[2] = receiveBuffer[4];
                Array.Copy(receiveBuffer, 5, receiveBuffer, 3, receivedLength - 5);
                receivedLength -= 2;
              }
            }
            else
            {
              // Any other SSLv2 message is refused.
              packetLength = 0;
            }
          }
        }

        if (packetLength == 0)
        {
          vzakc(Rebex.LogLevel.Debug, "Invalid TLS packet received:", receiveBuffer, 0, receivedLength);
          var ex = new Rebex.Net.TlsException(upqfz.chskqp);
          ex.qjsxo(receiveBuffer, 0, 4);
          throw ex;
        }
      }
      else
      {
        // Standard header: the 16-bit body length plus the 5 header bytes. For example, length
        // bytes 0x01 0x00 give 256 + 5 = 261.
        packetLength = (receiveBuffer[3] << 8) + receiveBuffer[4] + 5;
        if (packetLength > ojrhw)
        {
          vzakc(Rebex.LogLevel.Debug, "Invalid TLS packet received:", receiveBuffer, 0, receivedLength);
          var ex = new Rebex.Net.TlsException(upqfz.chskqp);
          ex.qjsxo(receiveBuffer, 0, 4);
          throw ex;
        }
      }

      if (packetLength > receivedLength)
      {
        try
        {
          // We have to read additional data
          if (!await ltlue.aratg(cyzwn.skjbv(ReceiveAtLeastAsync(packetLength), timeouts.yagdw), false))
          {
            throw new Rebex.Net.TlsException("Connection was closed by the remote connection end.", Rebex.Net.NetworkSessionExceptionStatus.ConnectionClosed);
          }
        }
        catch (TimeoutException x)
        {
          throw new Rebex.Net.TlsException("The operation was not completed within the specified time limit.", Rebex.Net.NetworkSessionExceptionStatus.Timeout, x);
        }
      }

      using (await ltlue.aratg(stateLock.thvkr(), false))
      {
        // A version different from ravdx is adopted only while negotiating; after that it ends the
        // connection. For a version below 0x0300, a fixed five-byte packet is sent to the peer
        // before the version is adopted.
        if (ravdx != version)
        {
          if (state != mgxbq.prslb)
          {
            throw new Rebex.Net.TlsException(upqfz.chskqp);
          }

          if (version < 0x0300)
          {
            var p = new byte[] { 0x80, 0x03, 0x00, 0x00, 0x01, };
            await ltlue.aratg(cyzwn.skjbv(((jrqro)vdagn).SendAsync((ArraySegment<byte>)dmndj.qzpvu(p)), timeouts.bwucg), false);
          }

          ravdx = version;
        }
      }

      // The record is copied out so the cipher works on its own buffer. receivedLength then drops
      // by the record size, and the remaining bytes move to the front.
      Array.Copy(receiveBuffer, 0, packetBuffer, 0, packetLength);
      var result = readCipher.xweaf(packetBuffer, packetLength);

      receivedLength -= packetLength;
      Array.Copy(receiveBuffer, packetLength, receiveBuffer, 0, receivedLength);

      return result;
    }

    /// <summary>
    /// Processes one incoming record. If a receive is already running it returns at once, so the
    /// looping callers (oqivg, ipjel, ReadApplicationDataAsync) retry rather than wait.
    /// EndReceivingAsync is passed alongside to clear the receiving flag.
    /// </summary>
    internal async Task ugdmc()
    {
      using (await ltlue.aratg(stateLock.thvkr(), false))
      {
        if (receiving)
        {
          Thread.Sleep(0);
          return;
        }

        receiving = true;
      }

      await ltlue.qmzbh(gmfdh.txkat(ProcessPacketAsync(), EndReceivingAsync), false);
    }

    private async Task ProcessPacketAsync()
    {
      Exception error = null;

      try
      {
        // A null readCipher means CloseSocketAsync already ran, so buffered bytes are discarded.
        if (readCipher == null)
        {
          receivedLength = 0;
          return;
        }

        int length = await ltlue.aratg(ReceivePacketAsync(), false);
        if (length == 0)
        {
          return;
        }

        vzakc(Rebex.LogLevel.Verbose, "Received TLS packet: ", packetBuffer, 0, length);
        // Records of 5 bytes or fewer have no body and are dropped without dispatch.
        if (length > 5)
        {
          // Content type byte: 1 marks a rewritten SSLv2 Client Hello, 20 ChangeCipherSpec, 21
          // Alert, 22 Handshake and 23 application data. Unknown types are only reported to the
          // debug sink.
          switch (packetBuffer[0])
          {
            case 1:
              await ltlue.qmzbh(ProcessSsl2HandshakeAsync(packetBuffer, 0, length), false);
              break;
            case 22:
              await ltlue.qmzbh(ProcessHandshakeAsync(packetBuffer, 5, length - 5), false);
              break;
            case 20:
              ProcessChangeCipherSpec(packetBuffer, 5, length - 5);
              break;
            case 21:
              await ltlue.qmzbh(ProcessAlertAsync(packetBuffer, 5, length - 5), false);
              break;
            case 23:
              await ltlue.qmzbh(ProcessApplicationDataAsync(packetBuffer, 5, length - 5), false);
              break;
            default:
              eventSink.tfwte(Rebex.Net.TlsDebugEventType.UnknownMessageType, xojky.qgwzh, vkwrd.onkxi, packetBuffer, 5, length - 5);
              break;
          }
        }
      }
      catch (Exception x)
      {
        error = x;
      }

      if (error != null)
      {
        string message;
        if (error is SocketException)
        {
          message = "TLS socket was closed";
        }
        else
        {
          // A null message makes HandleErrorAsync log the exception text alone; the returned
          // exception is then thrown.
          message = error is Rebex.Net.TlsException ? null : "Error while processing TLS packet";
        }

        throw await ltlue.aratg(HandleErrorAsync(error, message), false);
      }
    }

    /// <summary>
    /// Frames data as records of at most 16384 bytes, encrypts each with writeCipher and appends it
    /// to outgoing; nothing reaches the socket until hrpzj. For 40000 bytes, recursive calls frame
    /// 16384 and 16384, and this call frames the last 7232.
    /// </summary>
    protected async Task tgezh(nojla contentType, byte[] buffer, int offset, int count)
    {
      // Send a packet of 16 KB at maximum
      while (count > hmfty)
      {
        await ltlue.qmzbh(tgezh(contentType, buffer, offset, hmfty), false);
        offset += hmfty;
        count -= hmfty;
      }

      using (await ltlue.aratg(sendLock.thvkr(), false))
      {
        // Header: the content type, the current ravdx as two bytes, and the 16-bit body length.
        Array.Copy(buffer, offset, sendBuffer, 5, count);
        sendBuffer[0] = (byte)contentType;
        sendBuffer[1] = (byte)(ravdx >> 8);
        sendBuffer[2] = (byte)(ravdx & 255);
        sendBuffer[3] = (byte)(count >> 8);
        sendBuffer[4] = (byte)(count & 255);

        // Prepend an empty ApplicationData record.
        if (count > 0 && ckbmv && contentType == nojla.jzapc)
        {
          emptyRecordBuffer[0] = 0x17;
          emptyRecordBuffer[1] = sendBuffer[1];
          emptyRecordBuffer[2] = sendBuffer[2];
          emptyRecordBuffer[3] = 0;
          emptyRecordBuffer[4] = 0;
          vzakc(Rebex.LogLevel.Verbose, "Sent TLS packet: ", emptyRecordBuffer, 0, 5);
          // The empty record is encrypted with the same cipher just before the data record, so it
          // takes the earlier place in the stream.
          var emptyLength = writeCipher.xweaf(emptyRecordBuffer, 5);
          outgoing.Write(emptyRecordBuffer, 0, emptyLength);
        }

        vzakc(Rebex.LogLevel.Verbose, "Sent TLS packet: ", sendBuffer, 0, count + 5);
        count = writeCipher.xweaf(sendBuffer, count + 5);
        // Once a ChangeCipherSpec record is encrypted under the old cipher, later records use
        // pendingWriteCipher and the old cipher is disposed.
        if (contentType == nojla.oiiwk)
        {
          var previous = writeCipher;
          writeCipher = pendingWriteCipher;
          pendingWriteCipher = null;
          if (previous != null)
          {
            previous.ixyco();
          }
        }

        outgoing.Write(sendBuffer, 0, count);

        using (await ltlue.aratg(stateLock.thvkr(), false))
        {
          // Marks unsent data; ipjel refuses silent unprotect while this is set, and
          // EndSendingAsync clears it.
          sending = true;
        }
      }
    }

    /// <summary>
    /// Writes everything queued in outgoing in one send under sendLock and returns at once when
    /// nothing is queued. EndSendingAsync, passed alongside, empties the stream and clears sending.
    /// </summary>
    internal async Task hrpzj()
    {
      using (await ltlue.aratg(sendLock.thvkr(), false))
      {
        if (outgoing.Length <= 0)
        {
          return;
        }

        await ltlue.qmzbh(gmfdh.txkat(SendOutgoingAsync(), EndSendingAsync), false);
      }
    }

    private async Task SendOutgoingAsync()
    {
      try
      {
        var p = new lqewi<byte>(outgoing.GetBuffer(), 0, (int)outgoing.Length);
        await ltlue.qmzbh(cyzwn.ofnzh(kdkxh.dudgs((jrqro)vdagn, p), timeouts.bwucg), false);
      }
      catch (Exception x)
      {
        // The failure is recorded in operationState before it is rethrown.
        operationState.qzxkn(x);
        throw;
      }
    }

    /// <summary>
    /// Called when negotiation completes. It moves a negotiating connection to the secured state,
    /// clears purmo so the loop in oqivg and any waiting writers proceed, and raises the Secured
    /// debug event.
    /// </summary>
    internal async Task ihaeu()
    {
      using (await ltlue.aratg(stateLock.thvkr(), false))
      {
        if (state == mgxbq.prslb)
        {
          state = mgxbq.tfjzg;
        }
        purmo = false;
      }

      eventSink.qxecr(Rebex.Net.TlsDebugEventType.Secured, xojky.pdxph, vkwrd.rrnei);
    }

    /// <summary>
    /// Sends an alert: level 2 is fatal and description 0 is close-notify, and either one closes
    /// the connection after sending. With leaveOpen the socket's send side is only shut down, not
    /// disposed.
    /// </summary>
    protected async Task llebr(byte level, byte description, bool leaveOpen)
    {
      var alert = new vzggh(level, description);
      var data = alert.odupu();

      var isFatal = level == 0x02;
      var isCloseNotify = description == 0x00;
      var closing = isFatal | isCloseNotify;

      bool wasUnprotecting;
      using (await ltlue.aratg(stateLock.thvkr(), false))
      {
        wasUnprotecting = unprotecting;
      }

      if (isCloseNotify && !wasUnprotecting && leaveOpen)
      {
        using (await ltlue.aratg(stateLock.thvkr(), false))
        {
          // A close-notify with leaveOpen is not sent when the connection was never secured or
          // SilentClose is set.
          if (state == default(mgxbq) || (ihgak.Options & Rebex.Net.TlsOptions.SilentClose) == Rebex.Net.TlsOptions.SilentClose)
          {
            return;
          }
        }
      }

      // During unprotect, a close-notify does not close the connection. Without leaveOpen, the
      // state becomes dkjwx and nothing is sent.
      if (unprotecting)
      {
        if (!leaveOpen)
        {
          using (await ltlue.aratg(stateLock.thvkr(), false))
          {
            state = mgxbq.dkjwx;
          }

          return;
        }

        closing = false;
      }

      mgybf(alert.lcbuk ? Rebex.LogLevel.Info : Rebex.LogLevel.Debug, "{0} was sent.", alert);

      eventSink.tfwte(Rebex.Net.TlsDebugEventType.Alert, xojky.nrmgs, vkwrd.rrnei, data, 0, data.Length);
      // Closed is reported before the send, so it is raised even if sending fails.
      if (closing)
      {
        ReportClosed();
      }

      await ltlue.qmzbh(gmfdh.lfnpp(async () =>
      {
        await ltlue.qmzbh(tgezh(alert.xnauf, data, 0, data.Length), false);
        await ltlue.qmzbh(hrpzj(), false);
        if (closing)
        {
          using (await ltlue.aratg(stateLock.thvkr(), false))
          {
            // When closing, the state becomes nlkyn and the send side is shut down after the alert
            // is flushed.
            state = mgxbq.nlkyn;
            await ltlue.qmzbh(((jrqro)vdagn).ShutdownAsync(), false);
          }

          if (!leaveOpen)
          {
            await ltlue.qmzbh(CloseSocketAsync(), false);
          }
        }
      }, async error =>
      {
        await ltlue.qmzbh(CloseSocketAsync(), false);
        // A socket or disposal error while sending a closing alert is ignored, since the
        // connection is ending anyway. Other errors become the exception HandleErrorAsync returns.
        if (((error is SocketException) || (error is ObjectDisposedException)) & closing)
        {
          return;
        }

        throw await ltlue.aratg(HandleErrorAsync(error, "Error while sending alert packet"), false);
      }), false);
    }

    /// <summary>
    /// Sends application data. It rejects calls before securing or after close, polls with
    /// gqifz.mzxlq(1) while a negotiation runs, then frames and flushes the data. A flush error
    /// goes to HandleSendErrorAsync.
    /// </summary>
    public async Task dqmrr(byte[] buffer, int offset, int count)
    {
      funte.akzfy(exceptionWrapper);
      using (await ltlue.aratg(writeLock.thvkr(), false))
      {
        bool negotiating;
        using (await ltlue.aratg(stateLock.thvkr(), false))
        {
          if (state == default(mgxbq))
          {
            throw new Rebex.Net.TlsException("Socket has not been secured yet.");
          }

          if (state == mgxbq.nlkyn)
          {
            throw new InvalidOperationException("Socket was closed.");
          }

          negotiating = purmo;
        }

        while (negotiating)
        {
          await ltlue.qmzbh(gqifz.mzxlq(1), false);
          using (await ltlue.aratg(stateLock.thvkr(), false))
          {
            negotiating = purmo;
          }
        }

        await ltlue.qmzbh(tgezh(nojla.jzapc, buffer, offset, count), false);
        await ltlue.qmzbh(gmfdh.lfnpp(FlushAsync, HandleSendErrorAsync), false);
      }
    }

    /// <summary>
    /// Reads received plaintext into buffer and returns 0 once the connection is closed and no data
    /// remains. ResetReceivingAsync is passed alongside to clear the receiving flag.
    /// </summary>
    public async Task<int> acpsb(byte[] buffer, int offset, int count, bool returnAfterReceive)
    {
      funte.xdelx(exceptionWrapper);
      using (await ltlue.aratg(readLock.thvkr(), false))
      {
        using (await ltlue.aratg(stateLock.thvkr(), false))
        {
          if (state == default(mgxbq))
          {
            throw new Rebex.Net.TlsException("Socket has not been secured yet.");
          }

          if (applicationData.Length == 0 && state == mgxbq.nlkyn)
          {
            return 0;
          }
        }

        return await ltlue.aratg(gmfdh.qlnnt(ReadApplicationDataAsync(buffer, offset, count, returnAfterReceive), ResetReceivingAsync), false);
      }
    }

    /// <summary>
    /// Pulls records until some plaintext is queued or the connection closes; with
    /// returnAfterReceive it stops after one record and may then copy 0 bytes. It copies at most
    /// count bytes from the front and removes them, so 100 queued bytes with count 30 return 30 and
    /// leave 70.
    /// </summary>
    private async Task<int> ReadApplicationDataAsync(byte[] buffer, int offset, int count, bool returnAfterReceive)
    {
      while (true)
      {
        using (await ltlue.aratg(stateLock.thvkr(), false))
        {
          if (applicationData.Length > 0)
          {
            break;
          }

          if (state == mgxbq.nlkyn)
          {
            return 0;
          }
        }

        await ltlue.qmzbh(ugdmc(), false);
        if (returnAfterReceive)
        {
          break;
        }
      }

      var length = Math.Min(count, (int)applicationData.Length);
      Array.Copy(applicationData.GetBuffer(), 0, buffer, offset, length);
      applicationData.zsxqw(length);
      return length;
    }

    /// <summary>
    /// Runs negotiation once; a call while purmo is set returns at once. After vlwpi starts the
    /// handshake, records are processed until ihaeu clears purmo. A peer close ends the loop
    /// quietly only with AllowCloseWhileNegotiating.
    /// </summary>
    public async Task oqivg()
    {
      using (await ltlue.aratg(stateLock.thvkr(), false))
      {
        if (purmo)
        {
          return;
        }
        purmo = true;
      }

      if ((ihgak.Version & Rebex.Net.TlsVersion.SSL30) != 0)
      {
        uwinv(Rebex.LogLevel.Info, "Warning: SSL 3.0 has been deprecated. According to RFC 7568, it must no longer be used.");
      }

      await ltlue.qmzbh(vlwpi(), false);

      while (purmo)
      {
        await ltlue.qmzbh(ugdmc(), false);

        if (state == mgxbq.nlkyn)
        {
          if ((ihgak.Options & Rebex.Net.TlsOptions.AllowCloseWhileNegotiating) != 0)
          {
            purmo = false;
            break;
          }

          uwinv(Rebex.LogLevel.Debug, "TLS socket closed while negotiation was in progress.");

          string message = "Connection was closed by the remote connection end.";
          if (ihgak.Version == Rebex.Net.TlsVersion.SSL30)
          {
            message += " Try enabling TLS 1.2, 1.1 or 1.0 instead of legacy SSL 3.0.";
          }

          throw new Rebex.Net.TlsException(message, Rebex.Net.NetworkSessionExceptionStatus.ConnectionClosed);
        }
      }

      // SendCloseNotifyAsync sends a close-notify only when skhsk is set, and ShutdownTlsAsync
      // clears dypkd.
      funte.skhsk = funte.dypkd = true;
    }

    /// <summary>
    /// Ends TLS on a secured connection while keeping the socket, and does nothing otherwise. With
    /// SilentUnprotect the state just becomes closed. Otherwise a close-notify is sent with
    /// leaveOpen and records are read until the state leaves tfjzg; ending in nlkyn means the peer
    /// closed instead, which is thrown.
    /// </summary>
    public async Task ipjel()
    {
      using (await ltlue.aratg(stateLock.thvkr(), false))
      {
        if (purmo || unprotecting)
        {
          throw new Rebex.Net.TlsException("Silent unprotect is not possible at the moment, because sending or receiving is in progress.");
        }

        if (state != mgxbq.tfjzg)
        {
          return;
        }

        unprotecting = true;
      }

      if ((ihgak.Options & Rebex.Net.TlsOptions.SilentUnprotect) != 0)
      {
        if (receiving || sending)
        {
          throw new Rebex.Net.TlsException("Silent unprotect is not possible at the moment, because sending or receiving is in progress.");
        }

        using (await ltlue.aratg(stateLock.thvkr(), false))
        {
          state = mgxbq.nlkyn;
        }

        return;
      }

      await ltlue.qmzbh(llebr(0x01, 0x00, true), false);
      while (state == mgxbq.tfjzg)
      {
        await ltlue.qmzbh(ugdmc(), false);
      }

      if (state == mgxbq.nlkyn)
      {
        throw new Rebex.Net.TlsException("Connection was closed by the remote connection end.", Rebex.Net.NetworkSessionExceptionStatus.ConnectionClosed);
      }
    }

    private void ReportClosed()
    {
      if (!closedReported)
      {
        closedReported = true;
        eventSink.qxecr(Rebex.Net.TlsDebugEventType.Closed, xojky.pdxph, vkwrd.rrnei);
      }
    }

    /// <summary>
    /// Logs the error, marks the connection closed and returns the exception the caller throws. A
    /// fatal alert is sent only when the TlsException has no lnclf flag, fichz.waqmd(inner) is
    /// false and operationState.fxzny is false; otherwise the socket is just closed. Errors that
    /// fichz.pjdfc matches become an unwrapped ConnectionClosed exception.
    /// </summary>
    private async Task<Exception> HandleErrorAsync(Exception inner, string error)
    {
      byte description = default(byte);

      if (error != null)
      {
        mgybf(Rebex.LogLevel.Debug, error + ": {0}", inner);
      }
      else
      {
        uwinv(Rebex.LogLevel.Debug, inner.ToString());
      }

      bool wrap = true;
      var tlsError = inner as Rebex.Net.TlsException;
      if (fichz.pjdfc(inner))
      {
        tlsError = new Rebex.Net.TlsException("Connection was closed by the remote connection end.", Rebex.Net.NetworkSessionExceptionStatus.ConnectionClosed, inner);
        wrap = false;
        inner = tlsError;
      }

      if (state != mgxbq.nlkyn)
      {
        using (await ltlue.aratg(stateLock.thvkr(), false))
        {
          state = mgxbq.nlkyn;
        }

        if ((tlsError == null || !tlsError.lnclf) && !fichz.waqmd(inner) && !operationState.fxzny)
        {
          // The alert description comes from the exception's zlhkl when present, otherwise 0x50
          // (internal_error).
          if (tlsError != null && tlsError.zlhkl != null)
          {
            description = tlsError.zlhkl.gskup;
          }
          else
          {
            description = 0x50;
          }

          // A failure to send the alert is ignored, so the original error is still returned.
          try
          {
            await ltlue.qmzbh(llebr(0x02, description, true), false);
          }
          catch
          {
          }
        }
        else
        {
          await ltlue.qmzbh(CloseSocketAsync(), false);
        }
      }

      ReportClosed();

      if (tlsError != null)
      {
        if (wrap)
        {
          return Rebex.Net.TlsException.rmdnc(tlsError);
        }
        else
        {
          return tlsError;
        }
      }
      // Exceptions that are not TlsException are wrapped as fatal, keeping their message.
      return new Rebex.Net.TlsException(ruhly.Fatal, upqfz.uwfrst, inner.Message, inner);
    }

    /// <summary>
    /// Marks the connection closed, clears operationState with qzxkn(null), disposes the transport,
    /// then disposes and nulls all four ciphers. A null readCipher afterwards tells
    /// ProcessPacketAsync the connection is gone. Errors during cleanup are swallowed.
    /// </summary>
    private async Task CloseSocketAsync()
    {
      using (await ltlue.aratg(stateLock.thvkr(), false))
      {
        state = mgxbq.nlkyn;
        funte.qzxkn(null);

        // Close underlying socket
        try
        {
          await ltlue.qmzbh(((yrtwy)vdagn).DisposeAsync(), false);

          if (readCipher != null)
          {
            readCipher.ixyco();
            readCipher = null;
          }

          if (writeCipher != null)
          {
            writeCipher.ixyco();
            writeCipher = null;
          }

          if (pendingReadCipher != null)
          {
            pendingReadCipher.ixyco();
            pendingReadCipher = null;
          }

          if (pendingWriteCipher != null)
          {
            pendingWriteCipher.ixyco();
            pendingWriteCipher = null;
          }
        }
        catch
        {
          // ignore errors
        }
      }
    }

    /// <summary>
    /// Closes the connection. If it is already closed, only socket cleanup runs. Otherwise the
    /// state becomes closed, a close-notify is sent unless cixep was hvjeh.irrdo, and
    /// FinishCloseAsync disposes the socket afterwards.
    /// </summary>
    public async Task laxvq()
    {
      mgxbq current;
      using (await ltlue.aratg(stateLock.thvkr(), false))
      {
        current = state;
      }

      if (current == mgxbq.nlkyn)
      {
        await ltlue.qmzbh(CloseSocketAsync(), false);
        return;
      }

      bool skipCloseNotify;
      using (await ltlue.aratg(stateLock.thvkr(), false))
      {
        state = mgxbq.nlkyn;
        // cixep is read before fparg.oesjl updates it.
        skipCloseNotify = cixep == hvjeh.irrdo;
        fparg.oesjl(ref cixep, parameters.Entity);
      }

      await ltlue.qmzbh(gmfdh.txkat(ShutdownTlsAsync(SocketShutdown.Send, skipCloseNotify), FinishCloseAsync), false);
    }

    public async Task xifjr()
    {
      await ltlue.qmzbh(ShutdownTlsAsync(SocketShutdown.Send, false), false);
    }

    internal async Task yfhqh(SocketShutdown how)
    {
      await ltlue.qmzbh(ShutdownTlsAsync(how, false), false);
    }

    /// <summary>
    /// A receive-only shutdown just clears dypkd. For send shutdowns, when funte.iaffw() returns
    /// false, the funte.leami task is awaited instead of sending another close-notify.
    /// funte.dsvpb() runs in every case, and Both also clears dypkd.
    /// </summary>
    private async Task ShutdownTlsAsync(SocketShutdown how, bool skipCloseNotify)
    {
      if (how == SocketShutdown.Receive)
      {
        funte.dypkd = false;
        return;
      }

      try
      {
        if (!funte.iaffw())
        {
          await ltlue.qmzbh(funte.leami, false);
          return;
        }

        if (!skipCloseNotify)
        {
          await ltlue.qmzbh(SendCloseNotifyAsync(), false);
        }
      }
      finally
      {
        if (how == SocketShutdown.Both)
        {
          funte.dypkd = false;
        }
        funte.dsvpb();
      }
    }

    /// <summary>
    /// Sends a warning-level close-notify only after a completed negotiation, ignoring any failure.
    /// </summary>
    private async Task SendCloseNotifyAsync()
    {
      try
      {
        if (operationState.skhsk)
        {
          await ltlue.qmzbh(llebr(0x01, 0x00, true), false);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Handed to funte before each write and each read.
    /// </summary>
    private static readonly Func<Exception, Exception> exceptionWrapper = Rebex.Net.TlsException.rmdnc;

    private async Task EndReceivingAsync()
    {
      using (await ltlue.aratg(stateLock.thvkr(), false))
      {
        receiving = false;
      }
    }

    private async Task EndSendingAsync()
    {
      // outgoing is emptied before the flag is cleared, so the next flush starts from an empty
      // stream.
      outgoing.SetLength(0);
      using (await ltlue.aratg(stateLock.thvkr(), false))
      {
        sending = false;
      }
    }

    private async Task FlushAsync()
    {
      await ltlue.qmzbh(hrpzj(), false);
    }

    private async Task HandleSendErrorAsync(Exception error)
    {
      throw await ltlue.aratg(HandleErrorAsync(error, "Error while sending data over TLS"), false);
    }

    private async Task ResetReceivingAsync()
    {
      using (await ltlue.aratg(stateLock.thvkr(), false))
      {
        receiving = false;
      }
    }

    /// <summary>
    /// Disposes the socket through gmfdh.jyjal, then calls funte.bqyof and funte.zrkab.
    /// </summary>
    private async Task FinishCloseAsync()
    {
      await ltlue.qmzbh(gmfdh.jyjal(CloseSocketAsync), false);
      funte.bqyof();
      funte.zrkab();
    }
  }
}
