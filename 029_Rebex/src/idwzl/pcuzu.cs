/*
 * Builds the function that sends one outgoing request and logs it. The function from jcnmo
 * replaces itself: on its first call it chooses to send either directly through the channel or
 * through a buffer writer taken from that channel, builds the initial wnjjz state, and sends.
 * Later calls reach the chosen sender directly and use the state the caller passes back. Every
 * call is wrapped by fovsm.gcopq together with the context's vtdfd and avsdx.
 */
namespace idwzl {
  using System;
  
  internal static class pcuzu {
    
    public static Func<rquxy, wnjjz, xaiez, uybxl<elrzj<wnjjz, hcwin>>> jcnmo(rcyyr sendChannel, cjbnu logger) {
      if (sendChannel == null)
        throw new ArgumentNullException("sendChannel");
      
      if (logger == null)
        throw new ArgumentNullException("logger");
      
      // The variable is set to null first so that the lambda can capture it and later overwrite
      // it.
      Func<rquxy, wnjjz, xaiez, uybxl<elrzj<wnjjz, hcwin>>> func = null;
      func = (context, state, onceCT) => {
        oigjf writer = null;
        // A writer is looked for only when erubu.vlcdz is set. The provider's thmtl<oigjf> is
        // tried first, then a direct cast of the channel.
        if (erubu.vlcdz) {
          ylrok provider = sendChannel as ylrok;
          if (provider != null)
            writer = provider.thmtl<oigjf>();
          if (writer == null)
            writer = sendChannel as oigjf;
        }
        
        // Reassigning the captured variable means the outer wrapper skips this selection step on
        // every later call.
        func = writer == null
          ? new Func<rquxy, wnjjz, xaiez, uybxl<elrzj<wnjjz, hcwin>>>(SendThroughChannel)
          : new Func<rquxy, wnjjz, xaiez, uybxl<elrzj<wnjjz, hcwin>>>(SendThroughWriter);
        wnjjz initialState = new wnjjz(logger, sendChannel, writer);
        return func(context, initialState, onceCT);
      };
      // The wrapper reads func on each call, so it always uses the most recent value assigned to
      // it.
      return ((context, state, onceCT) => fovsm.gcopq<elrzj<wnjjz, hcwin>>(func(context, state, onceCT), context.vtdfd, context.avsdx));
    }
    
    private static async uybxl<elrzj<wnjjz, hcwin>> SendThroughChannel(rquxy context, wnjjz state, xaiez onceCT) {
      supgy<Byte> buffer = context.wijbw;
      
      // An empty buffer skips both the send and the log, but it still produces a result from state
      // and context.
      if (buffer.ffiau)
        return tczsc.ogklw<hcwin, wnjjz>(state, context);
      
      await cibgh.qxheh(fjzqc.uvcsu(state.dftcx, buffer), false);
      
      LogSendItemInfo(state.wkmnj, context);
      return tczsc.ogklw<hcwin, wnjjz>(state, context);
    }
    
    private static async uybxl<elrzj<wnjjz, hcwin>> SendThroughWriter(rquxy context, wnjjz state, xaiez onceCT) {
      supgy<Byte> buffer = context.wijbw;
      if (buffer.ffiau)
        return tczsc.ogklw<hcwin, wnjjz>(state, context);
      
      oigjf writer = state.loxig;
      // A writer may accept only part of the buffer. For example, if ncwsp is 100 and 60 bytes are
      // written, the next attempt uses zegii(60). The loop stops once a single write covers the
      // current buffer's ncwsp.
      Int32 written = await writer.xkrjj((ArraySegment<Byte>) buffer);
      while (written < buffer.ncwsp) {
        buffer = buffer.zegii(written);
        written = await writer.xkrjj((ArraySegment<Byte>) buffer);
      }
      
      LogSendItemInfo(state.wkmnj, context);
      return tczsc.ogklw<hcwin, wnjjz>(state, context);
    }
    
    private static void LogSendItemInfo(cjbnu log, rquxy inBlock) {
      // Returns early unless Debug logging is enabled, so nothing is formatted when Debug output
      // would be discarded.
      if (!nfitb.lzlde(log, Rebex.LogLevel.Debug))
        
        return;
      
      switch (inBlock.jvpji) {
        
      case gyxol.ChangeCipherSpec:
        log.tbmai(Rebex.LogLevel.Debug, "TLS", "CipherSpec:ChangeCipherSpec was sent.");
        break;
        
      default:
        break;
        
      case gyxol.Alert:
        // If the attached object is not an hmyfa, including when xejml(null) yields null, the
        // generic alert message is logged instead.
        kfstl<System.Object> info = inBlock.hwbzx;
        hmyfa alert = info.xejml(null) as hmyfa;
        if (alert != null) {
          if (nfitb.lzlde(log, Rebex.LogLevel.Debug))
            nfitb.qdsgh(log, Rebex.LogLevel.Debug, "TLS", "Alert:{0} was sent.", alert.gflcm());
        }
        else
          log.tbmai(Rebex.LogLevel.Debug, "TLS", "Alert:Alert was sent.");
        break;
        
      case gyxol.Handshake:
        {
          bdvub handshakeMessage = inBlock.hwbzx.xejml(null) as bdvub;
          if (handshakeMessage != null) {
            if (nfitb.lzlde(log, Rebex.LogLevel.Debug))
              nfitb.qdsgh(log, Rebex.LogLevel.Debug, "TLS", "HandshakeMessage:{0} was sent.", handshakeMessage.frxvk);
          }
          else
            log.tbmai(Rebex.LogLevel.Debug, "TLS", "HandshakeMessage:HandshakeMessage was sent.");
          break;
        }
      }
    }
    
    /// <summary>
    /// Holds the state for each send. The log and channel are required. The writer is null when
    /// SendThroughChannel is the sender in use. The constructor always sets psuos to true.
    /// </summary>
    internal struct wnjjz {
      
      [oasrs]
      public oigjf loxig;
      
      [oasrs]
      public cjbnu wkmnj;
      
      [oasrs]
      public rcyyr dftcx;
      
      [oasrs]
      public Boolean psuos;
      
      public wnjjz(cjbnu log, rcyyr sendChannel, oigjf bufferWriter) {
        if (log == null)
          throw new ArgumentNullException("log");
        if (sendChannel == null)
          throw new ArgumentNullException("sendChannel");
        
        this.wkmnj = log;
        this.dftcx = sendChannel;
        this.loxig = bufferWriter;
        this.psuos = true;
      }
    }
  }
}
