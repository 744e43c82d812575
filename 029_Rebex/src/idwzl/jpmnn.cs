/*
 * Holds the description of one outgoing item: its bytes, its gyxol content type, an optional
 * related object and a flag for whether a fatal alert was sent. All setters are private, so the
 * values are fixed once a constructor runs. The ArraySegment constructor casts the segment to
 * supgy<Byte>, uses kfstl<Object>.oacfq for the object and sets the flag to false.
 */
namespace idwzl {
  using System;
  
  internal class jpmnn {
    
    private Boolean fatalAlertSent;
    private supgy<Byte> sendData;
    
    private gyxol type;
    
    private kfstl<System.Object> sendObject;
    
    public jpmnn(ArraySegment<byte> sendData, gyxol type) : this((supgy<Byte>) sendData, type, kfstl<System.Object>.oacfq, false) {
    }
    
    public jpmnn(supgy<Byte> sendData, gyxol type, kfstl<System.Object> sendObject) : this(sendData, type, sendObject, false) {
    }
    
    /// <summary>
    /// Every other constructor chains here, so this is the only place the four fields are assigned.
    /// </summary>
    public jpmnn(supgy<Byte> sendData, gyxol type, kfstl<System.Object> sendObject, Boolean fatalAlertSent) {
      fkgod = sendData;
      vpqip = type;
      wtuwp = sendObject;
      kkjnw = fatalAlertSent;
    }
    
    public Boolean kkjnw {
      
      get {
        return fatalAlertSent;
      }
      private set {
        fatalAlertSent = value;
      }
    }
    
    public supgy<Byte> fkgod {
      
      get {
        return sendData;
      }
      private set {
        sendData = value;
      }
    }
    
    public gyxol vpqip {
      
      get {
        return type;
      }
      private set {
        type = value;
      }
    }
    
    public kfstl<System.Object> wtuwp {
      
      get {
        return sendObject;
      }
      private set {
        sendObject = value;
      }
    }
  }
}
