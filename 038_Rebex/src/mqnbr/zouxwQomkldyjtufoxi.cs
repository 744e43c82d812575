/*
 * Declares the flag and value enums, small interfaces and a Win32 import used elsewhere in the
 * namespace; the interfaces cover a five-buffer operation, key metadata, byte-array hashing and
 * checking, and a logging sink. Nothing here holds state.
 */
using System;
using System.Runtime.InteropServices;
using Rebex.Security.Cryptography;
namespace mqnbr
{
    /// <summary>
    /// Each nonzero member is one distinct bit, so values combine with bitwise OR and zljvw means
    /// no bits set.
    /// </summary>
    [Flags]
    public enum yegwl : long
    {
zljvw = 0x0000000000000000,
egoax = 0x0000000000000001,
awxwp = 0x0000000000000002,
fipbd = 0x0000000000000004,
sajts = 0x0000000000000008,
pedns = 0x0000000000000010,
rxyls = 0x0000000000000020,
cdmwo = 0x0000000000000040,
    }
    interface yfbzd : IDisposable
    {
        /// <summary>
        /// Implementers must also provide Dispose, since the interface extends IDisposable.
        /// </summary>
        int kktsn(kbsow<byte> p0, kbsow<byte> p1, kbsow<byte> p2, kbsow<byte> p3, kbsow<byte> p4);
    }
    enum yjbar : int
    {
rkang = 1,
jsqvl = 2,
gkltd = 3,
    }
    interface ylrax
    {
        string rqcuc { get; }
        AsymmetricKeyAlgorithmId anblv { get; }
        int KeySize { get; }
    }
    public enum yplja : int
    {
oihol = 0,
qdctk = 1,
rdpog = 2,
hngpb = 4,
    }
    enum yxfcy : int
    {
ixqlv = 0x00000000,
vufpx = 0x45435300,
wgavb = 0x45434B00,
tjstq = 0x45434450,
kuebu = 0x45434456,
nzbxc = 0x45434B50,
puzyt = 0x45434B56,
yndqj = 0x45434400,
oqabl = 0x0045434B,
    }
    public enum yxiko : int
    {
irenm = 0,
kqeum = 1,
    }
    interface zbrbj
    {
        bool pfvcc { get; }
    }
    public interface zdihf
    {
        kagkl scbyj { get; set; }
        void ecfdp(kagkl p0, Type p1, int p2, string p3, string p4);
        void fgtse(kagkl p0, Type p1, int p2, string p3, string p4, byte[] p5, int p6, int p7);
    }
    public enum zjgen : int
    {
stjzu = 1,
gulsj = 2,
fdroo = 3,
    }
    interface zlkvl
    {
        byte[] kmlne(byte[] p0, HashingAlgorithmId p1);
        bool ensob(byte[] p0, HashingAlgorithmId p1, byte[] p2);
    }
    public enum zqszy : int
    {
ytyyb = 0,
tyyqv = 1,
nkjoz = 2,
nhsys = 3,
reimx = 4,
xekcd = 5,
nznqd = 6,
qsrtc = 7,
pfvkv = 8,
xtvze = 9,
    }
    interface zrjqs
    {
        oentd iqnug { get; }
    }
    enum zvhna : int
    {
wcxws = 0,
noids = 1,
pmudm = 2,
    }
    internal static class zxtpg
    {
        /// <summary>
        /// The caller allocates the unmanaged buffer and passes its size by ref; if it is too
        /// small, the call fails and writes the required size back, so callers usually call twice.
        /// SetLastError lets Marshal.GetLastWin32Error report failures.
        /// </summary>
        [DllImport("iphlpapi.dll", EntryPoint = "GetNetworkParams", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int GetNetworkParams(nint pFixedInfo, ref int pOutBufLen);
    }
}
