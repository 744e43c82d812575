/*
 * Disposable contract whose one method takes five byte buffers and returns an int.
 */
namespace sbjhn {
    using System;
    
    
    internal interface xwiuv : System.IDisposable {
        
        int glruy(sbjhn.rcqpn<byte> buffer1, sbjhn.rcqpn<byte> buffer2, sbjhn.rcqpn<byte> buffer3, sbjhn.rcqpn<byte> buffer4, sbjhn.rcqpn<byte> buffer5);
    }
}
