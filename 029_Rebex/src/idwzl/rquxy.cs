/*
 * Represents an outgoing request that can be pooled. vgzml, rather than the constructor, fills the
 * fields, so an instance made empty by vmnok can be reinitialized and reused. The request keeps
 * the jpmnn description of the data and a key-share handle. lntdb sets the bytes to send. When the
 * request is cleaned up, zhmaa releases the key share and, if erubu.vzfpy is set, also disposes
 * the attached handshake message, passes the bytes to xcnll.zuhxk and calls xjsnk.
 */
using hyohg = System.Threading.CancellationToken;
using uauzs = System.Threading.CancellationTokenSource;
namespace idwzl {
  using System;
  
  internal class rquxy : yigld, koikd, hcwin {
    
    private kfstl<rhoes> _keyShare;
    private exkvi<rquxy> _objectPoolRef;
    /// <summary>
    /// Marked volatile so that a value set by zbcdz on one thread is seen by amrun on another.
    /// </summary>
    private volatile Boolean _isChacha20PolyWithoutPadding;
    private kfstl<iwbxz> _keyShareIfHelloRetry;
    private whnxf _keyShareType;
    private supgy<Byte> _sendData;
    private jpmnn _sendDataInfo;
    
    /// <summary>
    /// The data that wijbw returns is set by lntdb, not by this constructor.
    /// </summary>
    public rquxy(jpmnn info, Int32 timeoutMs, Int64 timeoutDateTicks, kfstl<rhoes> keyShare, clydx<Int32> returnCleanupValue, hyohg ctMerger, uauzs ioBuffer, Int32 originalRequestLength) : base(yvkml.ezuja, info.fkgod, returnCleanupValue, timeoutMs, timeoutDateTicks, ctMerger, ioBuffer, originalRequestLength) {
      
      this.vgzml(info, timeoutMs, timeoutDateTicks, keyShare, returnCleanupValue, ctMerger, ioBuffer, originalRequestLength, null);
    }
    
    protected rquxy() {
      
    }
    
    public jpmnn fsugv {
      
      get {
        return _sendDataInfo;
      }
      private set {
        _sendDataInfo = value;
      }
    }
    
    public kfstl<iwbxz> vznip {
      
      get {
        return _keyShareIfHelloRetry;
      }
      private set {
        _keyShareIfHelloRetry = value;
      }
    }
    
    public whnxf ipplu {
      
      get {
        return _keyShareType;
      }
      private set {
        _keyShareType = value;
      }
    }
    
    public gyxol jvpji {
      
      get {
        return _sendDataInfo.vpqip;
      }
    }
    
    public kfstl<System.Object> hwbzx {
      
      get {
        return _sendDataInfo.wtuwp;
      }
    }
    
    public supgy<Byte> wijbw {
      
      get {
        return _sendData;
      }
      private set {
        _sendData = value;
      }
    }
    
    public virtual void amrun() {
      kfstl<rhoes> localKeyShare = _keyShare;
      
      // The handle is disposed only when cwbhq is false and fvwqq is not set. If zbcdz has run,
      // the result of nbdbz is disposed in place of the original handle.
      if (!localKeyShare.cwbhq) {
        rhoes keyShare = localKeyShare.mfxef();
        if (keyShare.fvwqq)
          
          return;
        
        if (_isChacha20PolyWithoutPadding)
          keyShare = keyShare.nbdbz();
        
        keyShare.Dispose();
      }
      
    }
    
    /// <summary>
    /// Returns this so that calls can be chained.
    /// </summary>
    public virtual rquxy lntdb(supgy<Byte> sendData) {
      _sendData = sendData;
      return this;
    }
    
    public virtual void zbcdz() {
      _isChacha20PolyWithoutPadding = true;
    }
    
    public void vgzml(jpmnn info, Int32 timeoutMs, Int64 timeoutDateTicks, kfstl<rhoes> keyShare, clydx<Int32> returnCleanupValue, hyohg ctMerger, uauzs ioBuffer, Int32 originalRequestLength, exkvi<rquxy> objectPoolRef) {
      this.xcufk(yvkml.ezuja, info.fkgod, returnCleanupValue, timeoutMs, timeoutDateTicks, ctMerger, ioBuffer, originalRequestLength);
      
      if (info == null)
        throw new ArgumentNullException("sendDataInfo");
      
      _sendDataInfo = info;
      
      _keyShare = keyShare;
      
      // With no key share present, the hello-retry value falls back to oacfq and the type to
      // ijynx.yoyex.
      if (keyShare.znyfr) {
        rhoes ks = keyShare.mfxef();
        _keyShareIfHelloRetry = ks.hjlcm;
        _keyShareType = ks.vkkyu;
      }
      else {
        _keyShareIfHelloRetry = kfstl<iwbxz>.oacfq;
        _keyShareType = ijynx.yoyex;
      }
      
      // Resetting these values keeps a pooled instance from carrying the earlier request's flag or
      // pool reference.
      _isChacha20PolyWithoutPadding = false;
      _objectPoolRef = objectPoolRef;
    }
    
    /// <summary>
    /// Replaces the reference with the empty value jyiin; the bytes themselves are not released
    /// here.
    /// </summary>
    protected override void uikdg() {
      _sendData = supgy<Byte>.jyiin;
    }
    protected override void zhmaa() {
      amrun();
      
      if (!erubu.vzfpy)
        return;
      
      // Only handshake items are checked for an attached message to dispose; znyfr guards the
      // mfxef call.
      if (jvpji == gyxol.Handshake)
      {
        kfstl<System.Object> info = _sendDataInfo.wtuwp;
        if (info.znyfr) {
          bdvub handshakeMessage = _sendDataInfo.wtuwp.mfxef() as bdvub;
          handshakeMessage.Dispose();
        }
      }
      
      // The bytes are passed to xcnll.zuhxk only when erubu.vzfpy is set.
      xcnll.zuhxk(_sendData);
      xjsnk();
    }
    
    uasit hcwin.jourr(ioqdg visitor) {
      return visitor.jbbkq(this);
    }
    
    rquxy koikd.yeptl {
      
      get {
        return this;
      }
    }
    
    int koikd.ehkyo {
      
      get {
        return vmscr.gecka;
      }
    }
    
    public static rquxy vmnok() {
      return new rquxy();
    }
  }
}
