/*
 * Implements the download side of an FTP data connection as a read-only stream built on DHM's
 * socket state. Read checks its arguments and passes the call to RH. RH waits for incoming data
 * through repeated polls while watching the control connection with CheckResponse, strips
 * block-mode headers, tracks how much of the current block remains and adds received bytes to NG.
 * A zero-byte receive or a block header with descriptor 0x40 marks the end of data. VY then either
 * aborts a transfer still in progress through EG.SC or EG.WC, or closes the sockets and reports
 * through EG.WC; after a clean block-mode end the socket stays open for reuse.
 */
namespace Rebex.Net {
  using System;
  using System.Net.Sockets;
  using Rebex;
  using Rebex.Security.Certificates;

  internal class THM : DHM {
    /// <summary>
    /// Set by a zero-byte receive or by the 0x40 header; after that, RH returns 0 without touching
    /// the socket.
    /// </summary>
    private bool endOfData;
    private bool closed;
    /// <summary>
    /// Set when RH fails, so VY reports a failed transfer instead of sending an abort.
    /// </summary>
    private bool failed;
    /// <summary>
    /// Payload bytes left in the current block; 0 means the next read starts with a header.
    /// </summary>
    private int blockRemaining;
    private int lastResponseCheck;

    public THM(bool flag, Ftp ftp, DHM previous, string path, long offset) : base(flag, ftp, previous, path, offset, null) {
    }

    public override bool CanRead => true;

    /// <summary>
    /// GG still holds the earlier response when this runs. If that response was not group 1, any
    /// new response is unexpected and closes the connection with XHM.B. Otherwise the new response
    /// is stored, and any group other than 1 or 2 closes the connection with XHM.PE. Both cases
    /// throw the response.
    /// </summary>
    private void CheckResponse() {
      var response = EG.PC(true);

      if (response != null) {
        if (GG.Group != 1) {
          GG = response;
          CH(XHM.B);
          throw new FtpException(GG);
        }
        GG = response;
        if (GG.Group != 1
            && GG.Group != 2) {
          CH(XHM.PE);
          throw new FtpException(GG);
        }
      }
    }

    internal int RH(byte[] buffer, int offset, int count) {
      try {
        if (ZG == null) {
          throw new ObjectDisposedException("FtpStream");
        }
        if (endOfData) {
          return 0;
        }
        ISocket socket = ZG;
        if (FG != null) {
          socket = FG;
        }
        EG.LQ(LogLevel.Debug, "Info", "Checking incoming data.");
        int tickCount = EG.OD();

        // The throttle matches the upload side: a check runs only after more than 5000 ms, or when
        // the tick count has wrapped.
        int tDelta = tickCount - lastResponseCheck;
        if (tDelta < 0 || tDelta > 5000) {
          lastResponseCheck = tickCount;
          CheckResponse();
        }
        // While no data is readable, each poll timeout checks the control connection and calls
        // EG.DD.
        while (!socket.Poll(1000000, SocketSelectMode.SelectRead)) {
          CheckResponse();
          EG.DD();
        }
        if (IG == FtpTransferMode.Block) {
          if (blockRemaining == 0) {
            var header = new byte[3];
            var toRead = header.Length;
            int bytesRead;

            // The three header bytes may arrive split, so the loop receives into the rest of
            // header until all three have arrived; a receive of 0 bytes counts as a protocol
            // error.
            do {
              if (FG != null) {
                bytesRead = FG.Receive(header, header.Length - toRead, toRead, SocketFlags.None);
              } else {
                bytesRead = ZG.Receive(header, header.Length - toRead, toRead, SocketFlags.None);
              }
              if (bytesRead == 0) {
                throw new FtpException("Unsupported block descriptor.", FtpExceptionStatus.ServerProtocolViolation);
              }
              toRead -= bytesRead;
            } while (toRead > 0);
            int descriptor = header[0];
            // The length is big-endian: the header 0, 28, 64 gives 28 * 256 + 64 = 7232 payload
            // bytes.
            blockRemaining = (header[1] << 8) + header[2];
            switch (descriptor) {
              case 0x00:
                break;
              case 0x40:
                endOfData = true;
                XG = Environment.TickCount;
                return 0;
              default:
                throw new FtpException("Unsupported block descriptor.", FtpExceptionStatus.ServerProtocolViolation);
            }
          }
          // Reading stops at the block boundary so the next header is never taken as data.
          count = Math.Min(blockRemaining, count);
        }
        if (FG != null) {
          count = FG.Receive(buffer, offset, count, SocketFlags.None);
        } else {
          count = ZG.Receive(buffer, offset, count, SocketFlags.None);
        }
        if (count > 0) {
          EG.LQ(LogLevel.Debug, "Info", "Received {0} bytes of data through data connection.", count);
        }
        if (IG == FtpTransferMode.Block) {
          blockRemaining = blockRemaining-count;
        }
        NG += count;
        if (count == 0) {
          EG.LQ(LogLevel.Info, "Info", "Data transfer ended. {0} bytes transferred.", NG);
          endOfData = true;
        }
        return count;
      } catch {
        if (ZG != null) {
          failed = true;
          ZG.Close();
        }
        throw;
      }
    }

    public override int Read(byte[] buffer, int offset, int count) {
      if (buffer == null) {
        throw new ArgumentNullException("buffer", "Buffer cannot be null.");
      }
      if (offset < 0) {
        throw RO.HG("offset", offset, "Argument is out of range of valid values.");
      }
      if (count < 0) {
        throw RO.HG("count", count, "Argument is out of range of valid values.");
      }
      if ((buffer.Length - offset) < count) {
        throw new ArgumentException("Invalid offset.");
      }
      // A zero count returns without polling or checking the control connection.
      if (count == 0) {
        return 0;
      }
      try {
        return RH(buffer, offset, count);
      } catch (Exception ex) {
        EG.LQ(LogLevel.Error, "Info", "Error while reading data: {0}", ex);
        throw;
      }
    }

    protected override void VY() {
      base.VY();
      if (closed) {
        return;
      }

      try {
        // Data still pending while the last response is in group 1 means the server is still
        // sending.
        if (!endOfData && GG.Group == 1) {
          if (!failed) {
            EG.LQ(LogLevel.Info, "Info", "Aborting downloading data connection.");
            EG.SC(this, NG, PG);
          } else {
            EG.LQ(LogLevel.Info, "Info", "Data connection failed.");
            EG.WC(PG);
          }

          // ZG is only dropped here, not closed, and IG goes back to default(FtpTransferMode).
          IG = default(FtpTransferMode);
          ZG = null;
          closed = true;
        } else {
          EG.LQ(LogLevel.Info, "Info", "Closing downloading data connection.");

          try {
            // After a clean block-mode end the socket stays open for the next stream, and the
            // finally block still reports through EG.WC. An unfinished block-mode transfer resets
            // IG and closes the socket.
            if (IG == FtpTransferMode.Block) {
              if (endOfData) {
                closed = true;
                return;
              }
              IG = default(FtpTransferMode);
            }

            try {
              if (FG == null && ZG != null) {
                ZG.Shutdown(SocketShutdown.Both);
              }
            } catch (Exception ex) {
              EG.LQ(LogLevel.Debug, "Info", "Error while closing data connection: {0}", ex);
            }

            if (FG != null) {
              FG.Close();
              FG = null;
              ZG = null;
              BZ = true;
            } else if (ZG != null) {
              ZG.Close();
              ZG = null;
              BZ = true;
            }
          } finally {
            closed = true;
            // Downloads report 0 here, where the upload side passes NG + YG.
            EG.WC((DHM) this, GG, MG, 0, UG, false, PG);
          }
          EG.LQ(LogLevel.Info, "Info", "Data connection closed.");
        }
      } catch (Exception ex) {
        EG.LQ(LogLevel.Error, "Info", "Error while closing data connection: {0}", ex);
        throw;
      }
    }
  }
}
