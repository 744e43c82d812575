/*
 * Runs the sending side and the shutdown of an SFTP session. A loop takes queued request packets
 * and writes each buffer to the channel until all of it is sent; when cancelled, it sends what is
 * still queued before it stops. Shutdown cancels the processing loop and then the send loop,
 * waiting for each one unless it is the caller. It then closes every open handle and the channel,
 * and signals completion so that later stop calls can wait on it. Handle lookups read an index
 * from a packet and check it against the shared handle list under its lock; on failure they send
 * an error status and return null.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
namespace xaaom
{
  internal partial class vtqsz: bqowx, IAsyncDisposable
  {
    private async Task RunSendDataLoopAsync(CancellationToken cancellationToken)
    {
      CancellationToken sendToken = cancellationToken;
      // Stays null while requests come from ckoov. Once set, it holds the snapshot of queued
      // requests, which the loop then takes from the front.
      pwmph<pepks>? remainingRequests = null;
      try
      {
        await this.cdvxr.ulvvh.ConfigureAwait(false);
        this.uqjcv.uahtj(LogLevel.Info, "Sftp.RunSendDataLoop started.");
        pepks request = null;
        bool resendRequest = false;
        pwmph<byte> data = pwmph<byte>.dnzbc;
        while (true)
        {
          sendToken.ThrowIfCancellationRequested();
          try
          {
            if (resendRequest)
            {
              resendRequest = false;
            }
            else if (remainingRequests.HasValue)
            {
              pwmph<pepks> queue = remainingRequests.Value;
              // Ends the loop normally once the snapshot is exhausted. Control then goes to
              // StopSftpCoreAsync, and no error is logged.
              if (queue.dupor) break;
              request = queue[0];
              remainingRequests = queue.hhzir(1);
            }
            else
            {
              request = (await this.ckoov.hpviz(sendToken)).Item;
            }
            this.svbts?.wskey();
            // Only the first jnqpw bytes of the request buffer are sent.
            data = request.dgtrg().wvxeg(0, request.jnqpw);
            int length = data.hfiem;
            if (this.uqjcv.qooim(LogLevel.Debug))
              this.uqjcv.oieke(LogLevel.Debug, "Sftp.RunSendDataLoop. Sending {0} bytes.", length);
            while (!data.dupor)
            {
              int sent = await this.qyuof.vtkpk(data, sendToken).ConfigureAwait(false);
              // Handles short writes. For example, with 1000 bytes where vtkpk returns 600, data
              // keeps the last 400 and the loop sends again.
              data = data.hhzir(sent);
              if (this.uqjcv.qooim(LogLevel.Debug))
                this.uqjcv.oieke(LogLevel.Debug, "Sftp.RunSendDataLoop. Sent {0} bytes.", sent);
            }
            request.qgirj();
            request.Dispose();
          }
          catch (OperationCanceledException)
          {
            // Draining starts only when tjyyv.xrsnx is set, the cancellation came from the
            // caller's token, and no drain has begun yet. A second cancellation during draining
            // propagates to the outer catch.
            if (!tjyyv.xrsnx) throw;
            if (!cancellationToken.IsCancellationRequested) throw;
            if (remainingRequests.HasValue) throw;
            remainingRequests = this.ckoov.qmtqk();
            if (!data.dupor)
            { // put unsent data into the current send request
              // The part already sent is jnqpw - data.jpnxx bytes. For example, 1000 bytes with
              // 400 unsent passes the first 600 to ixtpn.xiozy, and betcp then replaces the
              // request content with the unsent 400.
              ixtpn.xiozy(request.dgtrg().wvxeg(0, request.jnqpw - data.jpnxx));
              request.betcp(data);
              // The partly sent request is sent again first, before every request that was still
              // waiting.
              resendRequest = true;
            }
            if (this.uqjcv.qooim(LogLevel.Info))
              this.uqjcv.oieke(LogLevel.Info, "Sftp.RunSendDataLoop canceled. Remaining send requests: {0}.", remainingRequests.Value.jpnxx);
            // Draining runs with no token, so neither ThrowIfCancellationRequested nor the sends
            // can be cancelled again from here.
            sendToken = CancellationToken.None;
          }
        }
      }
      catch (Exception ex)
      {
        // If the failure came before any drain, the queue is taken here only to count the
        // abandoned requests.
        if (!remainingRequests.HasValue)
          remainingRequests = this.ckoov.qmtqk();
        int abandoned = remainingRequests.Value.jpnxx;
        if (ex is OperationCanceledException)
        {
          if (this.uqjcv.qooim(LogLevel.Info))
            this.uqjcv.oieke(LogLevel.Info, "Sftp.RunSendDataLoop canceled. Abandoned send requests: {0}.", abandoned);
        }
        else if (this.uqjcv.qooim(LogLevel.Info))
        {
          this.uqjcv.xtsgu(LogLevel.Info, "Sftp.RunSendDataLoop. Error while sending data: {0}. Abandoned send request {1}", ex, abandoned);
        }
      }
      try
      {
        // With bgpdz, StopSftpCoreAsync does not await secio, the task its log calls the SendLoop
        // task, so this loop never waits on itself.
        await this.StopSftpCoreAsync(hxmtw.bgpdz).ConfigureAwait(false);
        this.uqjcv.uahtj(LogLevel.Info, "Sftp.RunSendDataLoop finished.");
      }
      catch (Exception ex)
      {
        this.apvpy("Sftp.RunSendDataLoop. Error while stopping SFTP subsystem: {0}", ex);
      }
    }

    private async ValueTask StopSftpCoreAsync(hxmtw source)
    {
      // When afeou() is false, the loop callers return at once, because the caller doing the stop
      // may be awaiting their tasks. Other callers wait on mpwga, which the finally block signals.
      if (!this.mrokq.afeou())
      {
        if (source == hxmtw.meehl || source == hxmtw.bgpdz) return;
        await this.mpwga.ulvvh.ConfigureAwait(false);
        return;
      }
      try
      {
        try
        {
          try
          {
            // The processing loop is cancelled and awaited before the send loop is cancelled, so
            // no new requests are queued while the send loop drains.
            this.pdezh.Cancel();
          }
          catch (Exception ex)
          {
            this.apvpy("Error while calling processLoopsCts.Cancel: {0}", ex);
          }
          if (source != hxmtw.meehl)
          {
            try
            {
              await this.iqufw.ConfigureAwait(false);
            }
            catch (Exception ex)
            {
              this.apvpy("Error while waiting for ProcessingLoop task: {0}", ex);
            }
          }
          try
          {
            this.wbudl.Cancel();
          }
          catch (Exception ex)
          {
            this.apvpy("Error while calling sendLoopsCts.Cancel: {0}", ex);
          }
          if (source != hxmtw.bgpdz)
          {
            try
            {
              await this.secio.ConfigureAwait(false);
            }
            catch (Exception ex)
            {
              this.apvpy("Error while waiting for SendLoop task: {0}", ex);
            }
          }
          rqlek[] handles;
          lock (this.xzauh)
          {
            // The list is copied under the lock and the handles are closed outside it, because
            // ljxua is awaited and GetHandleAsync takes the same lock.
            handles = this.xzauh.ToArray();
          }
          foreach (rqlek handle in handles)
          {
            if (handle == null) continue;
            try
            {
              await handle.ljxua(false).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
              this.meuhd(ex);
              this.apvpy("Error while closing file system handle: {0}", ex);
            }
          }
          try
          {
            if (this.qyuof != null)
              await this.qyuof.fsibm(null).ConfigureAwait(false);
          }
          catch (Exception ex)
          {
            SshException sshException = ex as SshException;
            // An SshException with jddee set is swallowed without logging.
            if (sshException == null || !sshException.jddee)
              this.apvpy("Error while closing SSH channel: {0}", ex);
          }
        }
        catch (Exception ex)
        {
          this.apvpy("Sftp.StopAsync finished with error: {0}", ex);
        }
      }
      finally
      {
        // Runs even when stopping fails, so callers awaiting mpwga are always released.
        this.cdvxr.jvreu();
        this.mpwga.fyndn(actzq.tgtmb);
        this.uqjcv.oieke(LogLevel.Info, "Sftp.StopSftpCoreAsync finished (source: {0}).", source);
      }
    }

    public async ValueTask<rqlek> GetFileHandleAsync(pepks packet, int requestId)
    {
      rqlek handle = await this.GetHandleAsync(packet, requestId, false).ConfigureAwait(false);
      if (handle == null) return null;
      // A null result means an error status was already sent for requestId, so the caller should
      // just stop.
      if (handle.hpzyg != null) return handle;
      await this.csyib(requestId, bzpcv.hbotm, "Not a file handle.").ConfigureAwait(false);
      return null;
    }

    public async ValueTask<rqlek> GetHandleAsync(pepks packet, int requestId, bool remove)
    {
      // The first value read must be 4, and the next one is the index. An index out of range, such
      // as 3 with a list of 3, or a slot already cleared gets the "Invalid handle." reply.
      if (packet.qtywv() == 4)
      {
        int index = packet.qtywv();
        lock (this.xzauh)
        {
          if (this.mrokq.kbyyr) throw new fsllx("SFTP subsystem already closed.");
          if (index >= 0 && index < this.xzauh.Count)
          {
            rqlek handle = this.xzauh[index];
            if (handle != null)
            {
              // The slot is set to null rather than removed, so the indexes of other handles stay
              // valid.
              if (remove) this.xzauh[index] = null;
              return handle;
            }
          }
        }
      }
      await this.csyib(requestId, bzpcv.hbotm, "Invalid handle.").ConfigureAwait(false);
      return null;
    }

    public async ValueTask<long> ReadNonNegativeInt64Async(pepks packet, int requestId)
    {
      long value = packet.flzqw();
      if (value >= 0L) return value;
      // A return of -1 tells the caller that the error reply has already been sent.
      await this.csyib(requestId, bzpcv.hbotm, bfpnb).ConfigureAwait(false);
      return -1L;
    }
  }
}
