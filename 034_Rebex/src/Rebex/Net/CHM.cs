/*
 * Implements the upload side of an FTP data connection as a write-only stream built on the socket
 * state in DHM. Write checks its arguments and then either sends the caller's bytes unchanged or,
 * in block mode, splits them into chunks of at most 16384 bytes, each behind a three-byte header.
 * Every piece goes through SendRaw, which uses the TLS socket FG when there is one and the plain
 * socket ZG otherwise. Between sends, CheckResponse polls the control connection at most once per
 * 5000 ms and throws if the server has already replied. VY ends the upload either with an
 * end-of-data block header that leaves the socket open or by closing the sockets, and both paths
 * report through EG.WC.
 */
using System;
using System.Threading;
using Rebex;
using Rebex.Security.Certificates;
using SocketException = System.Net.Sockets.SocketException;
using SocketFlags = System.Net.Sockets.SocketFlags;
using SocketShutdown = System.Net.Sockets.SocketShutdown;
namespace Rebex.Net {
  internal class CHM: DHM {
    /// <summary>
    /// Taken from the delay argument of UU for uploads; when true, stream-mode closing waits 500 ms
    /// before shutting the socket.
    /// </summary>
    private bool delayClose;
    /// <summary>
    /// Once true, VY returns at once; SendRaw also sets it when the peer drops the connection.
    /// </summary>
    private bool closed;
    private int lastResponseCheck;
    public CHM(bool flag, Ftp ftp, DHM previous, string path, long offset, string name): base(flag, ftp, previous, path, offset, name) {
    }
    public override bool CanWrite => true;
    public override void UU(TlsParameters parameters, TlsSession session, FtpTransferState state, bool delay) {
      base.UU(parameters, session, state, delay);
      // Runs after DHM.UU has finished the handshake; for FHM.D with a negotiated TLS 1.1 cipher
      // it turns on InsertEmptyFragments.
      if (this.EG.PJ == FHM.D && this.FG.Cipher.Protocol == TlsVersion.TLS11)
        this.FG.Parameters.Options |= TlsOptions.InsertEmptyFragments;
      // The steps below apply only to uploads.
      if (state != FtpTransferState.Uploading)
        return;
      this.delayClose = delay;
      switch (this.EG.PJ) {
        case FHM.M:
          int num = this.FG.Send(new byte[0]);
          break;
        case FHM.Q:
          Thread.Sleep(500);
          break;
      }
    }
    private void SendRaw(byte[] data, int offset, int count) {
      if (this.ZG == null)
        throw new ObjectDisposedException("FtpStream");
      try {
        if (this.FG != null) {
          // Before each TLS send, data already waiting from the server is read with a short poll;
          // a read of up to 1023 bytes is only logged, while a full 1024-byte read aborts the
          // upload.
          if (this.ZG.Poll(1, SocketSelectMode.SelectRead)) {
            byte[] numArray = new byte[1024];
            int length = this.FG.CZ(numArray, 0, numArray.Length, true);
            if (length > 0) {
              this.EG.LQ(LogLevel.Info, "Info", "Received unexpected data from data channel while uploading:", numArray, 0, length);
              if (length >= 1024)
                throw new FtpException("Incoming data detected during upload.", FtpExceptionStatus.SocketError);
            }
          }
          int num = this.FG.Send(data, offset, count, SocketFlags.None);
        } else {
          int num = this.ZG.Send(data, offset, count, SocketFlags.None);
        }
        // NG adds the count as passed in, so in block mode the three header bytes are counted too.
        this.NG += (long) count;
        int num1 = this.EG.OD();
      }
      catch (SocketException ex) {
        int num1 = SOM.N(ex);
        // For codes 10054 and 10053 nothing is thrown: the socket is dropped, closed is set so VY
        // does nothing more, and the transfer is reported through EG.WC with true. Other socket
        // errors close the socket and rethrow.
        if (num1 == 10054 || num1 == 10053) {
          this.EG.LQ(LogLevel.Info, "Info", "Data connection closed: {0}", (object) ex);
          this.ZG.Close();
          this.ZG = (ISocket) null;
          this.closed = true;
          this.EG.WC((DHM) this, this.GG, this.MG, this.NG + this.YG, this.UG, true, this.PG);
        } else {
          this.ZG.Close();
          this.ZG = (ISocket) null;
          throw;
        }
      }
    }
    private void CheckResponse() {
      int tickCount = Environment.TickCount;
      int num = tickCount - this.lastResponseCheck;
      // A difference between 0 and 5000 ms skips the check, while a negative difference, as after
      // TickCount wraps, forces one.
      if (num >= 0 && num <= 5000)
        return;
      this.lastResponseCheck = tickCount;
      // A non-null response means the server answered mid-upload: the connection is closed with
      // XHM.J, a group 2 reply becomes the premature-success error, and any other group is thrown
      // as its own FtpException.
      FtpResponse response = this.EG.PC(true);
      if (response == null)
        return;
      this.CH(XHM.J);
      if (response.Group == 2)
        throw new FtpException("Premature success response was received from the server even though the upload is still in progress.", FtpExceptionStatus.OperationFailure);
      throw new FtpException(response);
    }
    public override void Write(byte[] buffer, int offset, int count) {
      if (buffer == null)
        throw new ArgumentNullException(nameof (buffer), "Buffer cannot be null.");
      if (offset < 0)
        throw RO.HG(nameof (offset), (object) offset, "Argument is out of range of valid values.");
      if (count < 0)
        throw RO.HG(nameof (count), (object) count, "Argument is out of range of valid values.");
      if (buffer.Length - offset < count)
        throw new ArgumentException("Invalid offset.", nameof (offset));
      try {
        if (this.IG == FtpTransferMode.Block) {
          while (count > 0) {
            // Example: count 40000 gives chunks of 16384, 16384 and 7232; for 7232 the header is
            // 0, 28, 64 because 7232 >> 8 = 28 and 7232 & 255 = 64.
            int count1 = Math.Min(count, 16384);
            this.NE[0] = (byte) 0;
            this.NE[1] = (byte) (count1 >> 8 & (int) byte.MaxValue);
            this.NE[2] = (byte) (count1 & (int) byte.MaxValue);
            Array.Copy((Array) buffer, offset, (Array) this.NE, 3, count1);
            this.SendRaw(this.NE, 0, count1 + 3);
            this.EG.LQ(LogLevel.Debug, "Info", "Sent {0} bytes of data through data connection.", (object) (count1 + 3));
            count -= count1;
            offset += count1;
            // The response check runs after every chunk but stays throttled to once per 5000 ms.
            this.CheckResponse();
          }
        } else {
          this.SendRaw(buffer, offset, count);
          this.EG.LQ(LogLevel.Debug, "Info", "Sent {0} bytes of data through data connection.", (object) count);
          this.CheckResponse();
        }
      } catch (Exception ex) {
        this.EG.LQ(LogLevel.Error, "Info", "Error while writing data: {0}", (object) ex);
        throw;
      }
    }

    protected override void VY() {
      base.VY();
      if (this.closed)
        return;
      this.EG.LQ(LogLevel.Info, "Info", "Closing uploading data connection.");
      try {
        try {
          // In block mode the upload ends with the header 64, 0, 0 and the socket stays open; XG
          // records the time for the reuse limit in DHM.UH. The return still runs the finally
          // block, so EG.WC is called, but the closing message is skipped.
          if (this.IG == FtpTransferMode.Block) {
            this.NE[0] = (byte) 64;
            this.NE[1] = (byte) 0;
            this.NE[2] = (byte) 0;
            this.SendRaw(this.NE, 0, 3);
            this.XG = Environment.TickCount;
            this.closed = true;
            return;
          }
          // Errors while flushing or shutting down are only logged, so the sockets below are still
          // closed.
          try {
            if (this.FG != null && this.EG.PJ == FHM.M) {
              int num = this.FG.Send(new byte[0]);
            }
            if (this.delayClose)
              Thread.Sleep(500);
            if (this.FG == null && this.ZG != null)
              this.ZG.Shutdown(SocketShutdown.Send);
          } catch (Exception ex) {
            this.EG.LQ(LogLevel.Debug, "Info", "Error while closing data connection: {0}", (object) ex);
          }
          // When FG exists only FG is closed, since DHM.UU built it over ZG; both references are
          // cleared and BZ is set so that DHM.CH does nothing later.
          if (this.FG != null) {
            this.FG.Close();
            this.FG = (TlsSocket) null;
            this.ZG = (ISocket) null;
          } else if (this.ZG != null) {
            this.ZG.Close();
            this.ZG = (ISocket) null;
          }
          this.BZ = true;
        } finally {
          this.closed = true;
          // NG + YG passes the bytes sent plus the starting offset.
          this.EG.WC((DHM) this, this.GG, this.MG, this.NG + this.YG, this.UG, false, this.PG);
        }
        this.EG.LQ(LogLevel.Info, "Info", "Data connection closed.");
      } catch (Exception ex) {
        this.EG.LQ(LogLevel.Error, "Info", "Error while closing data connection: {0}", (object) ex);
        throw;
      }
    }
  }
}
