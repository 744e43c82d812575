/*
 * Represents an incoming batch of dxkny records and their cahte headers. It can be pooled: mvsfl
 * clears the two lists and reuses them, and creates them with capacity 8 only when they do not
 * exist yet. The crypto handle supplies the token, the key schedule and the ixzqp flag. The other
 * members answer questions about the batch, such as whether it is empty, whether the record limit
 * was exceeded, the content type and the application payload.
 */
using hyohg = System.Threading.CancellationToken;
using uauzs = System.Threading.CancellationTokenSource;
namespace idwzl {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Rebex.Net.Tls13.CryptoServices.KeySchedule;
  
  internal class vxybu : yigld, zqvmk, hcwin {
    
    private const Int32 InitialCapacity = 8;
    
    private List<dxkny> records;
    private Boolean recordLimitExceeded;
    private exkvi<vxybu> objectPoolRef;
    
    private List<cahte> headers;
    
    private kfstl<cwfza> cryptoToken;
    
    private cehhk keySchedule;
    private Int32? queryLimit;
    private Boolean priorHandshakeFinished;
    
    
    public vxybu(supgy<byte> context, Int32 timeoutMs, Int64 timeoutDateTicks, kfstl<rhoes> crypto, clydx<Int32> returnCleanupValue, hyohg ctMerger, uauzs ioBuffer, Int32 originalRequestLength, Boolean recordLimitExceeded) : base(yvkml.wzupm, context, returnCleanupValue, timeoutMs, timeoutDateTicks, ctMerger, ioBuffer, originalRequestLength) {
      
      mvsfl(context, timeoutMs, timeoutDateTicks, crypto, returnCleanupValue, ctMerger, 
           ioBuffer, originalRequestLength, recordLimitExceeded, null);
    }
    
    protected vxybu() {
    }
    
    public kfstl<cwfza> bcyej {
      
      get {
        return cryptoToken;
      }
      private set {
        cryptoToken = value;
      }
    }
    
    public cehhk ggslg {
      
      get {
        return keySchedule;
      }
      private set {
        keySchedule = value;
      }
    }
    
    /// <summary>
    /// mvsfl resets this to null, so thxjo falls back to the failsafe limit until a value is
    /// assigned.
    /// </summary>
    public Int32? yrxkp {
      
      get {
        return queryLimit;
      }
      set {
        queryLimit = value;
      }
    }
    
    public IEnumerable<dxkny> nwgpu {
      
      get {
        return records;
      }
    }
    
    public Int32 slips {
      get {
        return records.Count;
      }
    }
    
    public Boolean nvncv {
      get {
        // An empty list gives false, even though All() would return true for no records.
        return records.Count != 0 && records.All(_ => _.tqiid == nfvlo.njknb);
      }
    }
    
    public Boolean yqnns {
      get {
        return records.Any(_ => _.ivwli.gecka > 0 || _.qjgxy.gecka > 0);
      }
    }
    
    public Boolean ixzqp {
      get {
        return priorHandshakeFinished;
      }
      private set {
        priorHandshakeFinished = value;
      }
    }
    
    public void iwkfj(dxkny record) {
      records.Add(record);
    }
    
    /// <summary>
    /// A null or non-positive limit yields the failsafe value. For example, with yrxkp = 0 and
    /// failsafeLimit = 16 the result is 16, and with yrxkp = 5 the result is 5.
    /// </summary>
    public Int32 thxjo(Int32 failsafeLimit)
    {
      Int32? limit = this.yrxkp;
      if (limit == null || limit <= 0)
        return failsafeLimit;
      
      return limit.Value;
    }
    
    public void mvsfl(supgy<byte> context, Int32 timeoutMs, Int64 timeoutDateTicks, kfstl<rhoes> crypto, clydx<Int32> returnCleanupValue, hyohg ctMerger, uauzs ioBuffer, Int32 originalRequestLength, Boolean recordLimitExceeded, exkvi<vxybu> objectPoolRef) {
      
      this.xcufk(yvkml.wzupm, context, returnCleanupValue, timeoutMs, timeoutDateTicks, ctMerger, ioBuffer, originalRequestLength);
      
      if (crypto.znyfr) {
        rhoes cryptoHandle = crypto.mfxef();
        bcyej = cryptoHandle.kngqy;
        ggslg = cryptoHandle.vkkyu;
        // Set true only when zpqud is bhxnk.xpfjl and the key schedule type is Handshake or
        // HandshakeLimited.
        ixzqp = cryptoHandle.zpqud == bhxnk.xpfjl
                              && (cryptoHandle.ylzyg == KeyScheduleType.Handshake || cryptoHandle.ylzyg == KeyScheduleType.HandshakeLimited);
      }
      else {
        bcyej = kfstl<cwfza>.oacfq;
        ggslg = ijynx.yoyex;
        ixzqp = false;
      }
      
      if (records != null) {
        records.Clear();
      }
      else {
        records = new List<dxkny>(InitialCapacity);
      }
      
      if (headers != null) {
        headers.Clear();
      }
      else {
        headers = new List<cahte>(InitialCapacity);
      }
      
      queryLimit = null;
      
      this.recordLimitExceeded = recordLimitExceeded;
      this.objectPoolRef = objectPoolRef;
    }
    
    /// <summary>
    /// xjsnk runs in the finally block, so it is called on every early return. zuhxk runs only when
    /// erubu.vzfpy is set and the batch holds exactly one record that is not a Handshake record and
    /// nvncv is false.
    /// </summary>
    protected override void zhmaa() {
      try {
        if (!erubu.vzfpy)
          return;
        
        Int32 recordCount = this.slips;
        if (nvncv || recordCount == 0)
          return;
        
        dxkny onlyRecord = nwgpu.First();
        if (recordCount != 1 || onlyRecord.nffwn == gyxol.Handshake)
          return;
        
        xcnll.zuhxk(onlyRecord.qjgxy);
      }
      finally {
        xjsnk();
      }
    }
    
    protected override void uikdg() {
      records.Clear();
      headers.Clear();
    }
    
    public Boolean kstmv {
      
      get {
        // With no records, the answer comes from the recordLimitExceeded flag passed to mvsfl.
        // Otherwise it is true when the last record's ivwli is not ffiau.
        if (records.Count == 0)
          return recordLimitExceeded;
        
        dxkny recordBean = records[records.Count - 1];
        return !recordBean.ivwli.ffiau;
      }
    }
    
    uasit hcwin.jourr(ioqdg visitor) {
      return visitor.zxact(this);
    }
    
    yigld zqvmk.qzglj {
      
      get {
        return this;
      }
    }
    
    /// <summary>
    /// Can not report more than one content type; therefore, it uses
    /// the last record's type assuming a chain of fragmented records
    /// is sent as one array of bytes.
    /// </summary>
    gyxol zqvmk.utywi {
      
      get {
        // Returns gyxol.None when the batch has no records.
        dxkny rec = records.LastOrDefault();
        if (rec != null)
          return rec.nffwn;
        
        return gyxol.None;
      }
    }
    
    vxybu zqvmk.bcwba {
      
      get {
        return this;
      }
    }
    
    bool zqvmk.wxzly {
      
      get {
        return nvncv;
      }
    }
    
    public supgy<byte> wyecc {
      
      get {
        // There must be at least one record, because Last() throws on an empty list. The result is
        // the empty value jyiin unless the last record is ApplicationData and its tqiid is not
        // njknb; in that case its bvkmy is returned.
        dxkny lastRecord = records.Last();
        if (lastRecord.nffwn != gyxol.ApplicationData) {
          return supgy<byte>.jyiin;
        }
        
        if (lastRecord.tqiid == nfvlo.njknb) {
          return supgy<byte>.jyiin;
        }
        
        return lastRecord.bvkmy;
      }
    }
    
    List<cahte> zqvmk.zumld {
      
      get {
        return headers;
      }
    }
    
    /// <summary>
    /// Creates an instance with no lists allocated; mvsfl must be called before any member that
    /// reads records or headers.
    /// </summary>
    public static vxybu qobir() {
      return new vxybu();
    }
  }
}
