/*
 * Declares the shared enums and two small interfaces for the transfer code. TransferProtocol gives
 * each protocol a display text, the internal enums track connection state, operation stage,
 * transfer mode and session kind, and ProtocolOptions is a 64-bit flag set. IBufferProvider hands
 * out byte buffers, and IBufferChannel writes and reads through them.
 */
using System;
using System.ComponentModel; 

namespace ysbfw; 

/// <summary>
/// Values start at 1, so default(TransferProtocol), which is 0, matches no named member. The
/// Description texts can be read back through System.ComponentModel attribute lookup.
/// </summary>
public enum TransferProtocol { 

    [Description("FTP")] 
    Ftp = 1, 

    [Description("FTP/SSL implicit")] 
    FtpSslImplicit = 2, 

    [Description("FTP/SSL explicit")] 
     FtpSslExplicit = 3, 

    [Description("SFTP")] 
     Sftp = 4 
} 
/// <summary>
/// Members take implicit values 0 to 3, so a new field of this type starts as Idle.
/// </summary>
internal enum ConnectionState { 
    Idle, 
    Connecting, 
    Connected, 
    Closed 
} 
internal enum OperationStage { 
    None, 
    Starting, 
    Sending, 
    Receiving, 
    Finishing, 
    Done 
} 
/// <summary>
/// Backed by long so bits up to 62 fit. Each BitNN equals 1L &lt;&lt; NN, for example Bit10 = 1
/// &lt;&lt; 10 = 1024. With [Flags], members combine with | and are tested with HasFlag or &amp;.
/// </summary>
[Flags] 
public enum ProtocolOptions : long { 

    None = 0L, 

    Bit00 = 1L, 

    Bit01 = 2L, 

    Bit02 = 4L, 

    Bit03 = 8L, 

    Bit04 = 16L, 

    Bit05 = 32L, 

    Bit06 = 64L, 

    Bit07 = 128L, 

    Bit08 = 256L, 

    Bit09 = 512L, 

    Bit10 = 1024L, 

    Bit11 = 2048L, 

    Bit12 = 4096L, 

    Bit13 = 8192L, 

    Bit14 = 16384L, 

    Bit15 = 32768L, 

    Bit16 = 65536L, 

    Bit17 = 131072L, 

    Bit18 = 262144L, 

    Bit19 = 524288L, 

    Bit20 = 1048576L, 

    Bit21 = 2097152L, 

    Bit22 = 4194304L, 

    Bit23 = 8388608L, 

    Bit24 = 16777216L, 

    Bit25 = 33554432L, 

    Bit26 = 67108864L, 

    Bit27 = 134217728L, 

    Bit28 = 268435456L, 

    Bit29 = 536870912L, 

    Bit30 = 1073741824L, 

    Bit31 = 2147483648L, 

    Bit32 = 4294967296L, 

    Bit33 = 8589934592L, 

    Bit34 = 17179869184L, 

    Bit35 = 34359738368L, 

    Bit36 = 68719476736L, 

    Bit37 = 137438953472L, 

    Bit38 = 274877906944L, 

    Bit39 = 549755813888L, 

    Bit40 = 1099511627776L, 

    Bit41 = 2199023255552L, 

    Bit42 = 4398046511104L, 

    Bit43 = 8796093022208L, 

    Bit44 = 17592186044416L, 

    Bit45 = 35184372088832L, 

    Bit46 = 70368744177664L, 

    Bit47 = 140737488355328L, 

    Bit48 = 281474976710656L, 

    Bit49 = 562949953421312L, 

    Bit50 = 1125899906842624L, 

    Bit51 = 2251799813685248L, 

    Bit52 = 4503599627370496L, 

    Bit58 = 288230376151711744L, 

    Bit59 = 576460752303423488L, 

    Bit62 = 4611686018427387904L, 

    Bit61 = 2305843009213693952L, 

    Bit60 = 1152921504606846976L, 

    Bit57 = 144115188075855872L, 

    Bit55 = 36028797018963968L, 

    Bit54 = 18014398509481984L, 

    Bit53 = 9007199254740992L, 

    Mask1 = 4236156359147520L, 

    Mask2 = 873483661670875136L, 

    Mask3 = 212432653968960L, 

    Mask4 = 2233385032127L, 

    Mask5 = 8277616115106971648L, 

    Mask6 = 873698327709876223L 
} 
/// <summary>
/// Byte-backed with only Default = 0, so any other byte cast to it prints as a number.
/// </summary>
internal enum ByteMarker : byte { 

    Default = 0 
} 
internal interface IBufferProvider { 
    puetq<byte> GetBuffer(rrloo source); 
} 
internal enum TransferMode { 
    Stream, 
    Block, 
    Compressed, 
    Unknown 
} 
/// <summary>
/// Extends IDisposable, so whoever creates a channel must dispose it.
/// </summary>
internal interface IBufferChannel : IDisposable { 
    void Write(timgs data); 
    timgs Read(puetq<byte> buffer); 
} 
internal enum SessionKind { 
    Default, 
    Passive, 
    Active, 
    Extended 
} 
/// <summary>
/// Values start at 1, so a zero byte cast to MessageKind is neither Request nor Response.
/// </summary>
internal enum MessageKind : byte {

    Request = 1, 
    Response = 2 
} 
