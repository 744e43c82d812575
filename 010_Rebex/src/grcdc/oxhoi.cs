/*
 * Wraps a bdyit handle as a seekable stream, forwarding reads, writes, seeks, flushes and length
 * changes to it while keeping its own copies of position and length. Read and Write advance the
 * cached position. Write also grows the cached length when it passes the end, and SetLength resets
 * it. Readability and writability are fixed once from the access flags, and the starting length
 * comes from the info object.
 */
namespace grcdc {
  internal class oxhoi : flzvk {
    private readonly bool canRead;
    private readonly bool canWrite;
    private readonly bdyit handle;
    /// <summary>
    /// Cached length, seeded from info.crktl; only Write and SetLength change it, so it is not
    /// re-read from the handle.
    /// </summary>
    private long length;
    private long position;
    private chmbc access;
    private btvtd info;

    public oxhoi(bdyit handle, btvtd info, chmbc access) {
      if (handle == null) {
        throw new System.ArgumentNullException("chkqu");
      }
      if (info == null) {
        throw new System.ArgumentNullException("dchpe");
      }
      this.handle = handle;
      xvmvt = access;
      qqhvr = info;
      this.position = 0;
      this.length = info.crktl;
      // A capability holds only when all bits of its flag are set in access; access with ggspx but
      // not setft gives a read-only stream.
      this.canRead = (access & chmbc.ggspx) == chmbc.ggspx;
      this.canWrite = (access & chmbc.setft) == chmbc.setft;
    }
    public chmbc xvmvt {
      get {
        return access;
      }
      private set {
        access = value;
      }
    }
    public btvtd qqhvr {
      get {
        return info;
      }
      private set {
        info = value;
      }
    }
    public override bool CanRead {
      get {
        return canRead;
      }
    }
    public override bool CanSeek {
      get {
        return true;
      }
    }
    public override bool CanWrite {
      get {
        return canWrite;
      }
    }
    public override long Length {
      get {
        return length;
      }
    }
    public override long Position {
      get {
        return position;
      }
      set {
        // The handle moves first, so the cached position changes only if zvpvz does not throw;
        // unlike Seek, the value zvpvz returns is ignored.
        handle.zvpvz(grcdc.vdcis.wwden, value);
        position = value;
      }
    }
    public override void Flush() {
      handle.heebv();
    }
    public override int Read(byte[] buffer, int offset, int count) {
      // Advances by the count the handle reports, which may be less than requested; a result of 0
      // leaves position unchanged.
      int result = handle.drmqs(buffer, offset, count);
      this.position = this.position + result;
      return result;
    }
    public override long Seek(long offset, System.IO.SeekOrigin origin) {
      // The origin is translated by vmyct.mxlim, and the cached position is replaced by whatever
      // the handle returns rather than computed here.
      this.position = handle.zvpvz(grcdc.vmyct.mxlim(origin), offset);
      return this.position;
    }
    public override void SetLength(long value) {
      ((vljbo)handle).auisg(new grcdc.btvtd(null, null, null, value, null, null, null));
      this.length = value;
    }
    public override void Write(byte[] buffer, int offset, int count) {
      handle.rmild(buffer, offset, count);
      // Assumes the whole count was written: position 10 and length 12, after writing 5 bytes,
      // give position 15 and length 15.
      this.position = this.position + count;
      if (this.position > this.length) {
        this.length = this.position;
      }
    }
    protected override void rtlde() {
      ((vljbo)handle).nenit(true);
      base.rtlde();
    }
  }
}
