/*
 * Disposable reader contract that yields single bytes, byte arrays, zrluy<byte> slices, booleans,
 * signed and unsigned 16-, 32- and 64-bit integers, strings and string arrays; it also has a
 * read-only int, a settable int and abygz(count), and fpwpj takes a zrluy<byte> and returns one.
 */
using System;

namespace huxpi
{
    internal interface fogan : System.IDisposable
    {
        int  cqdsz { get; }
        int  itysl { get; set; }
        void abygz(int count);
        byte xctjj();
        void hgkah(byte[] buffer, int offset, int count);
        byte[] cjvts(int length);
        zrluy<byte> jztyc(int length);
        byte[] exxyy();
        bool bvmkl();
        long ltzuc();
        ulong ortuf();
        int  qkrqz();
        uint tgqdp();
        short nswbi();
        ushort qsemp();
        byte[] zjads();
        string yqfgf();
        string mnhid();
        string[] uazmj();
        byte[] oasvu();
        string ntiuf();
        zrluy<byte> pdyri();
        zrluy<byte> endhq();
        zrluy<byte> fpwpj(zrluy<byte> buffer);
    }
}
