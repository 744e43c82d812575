/*
 * Disposable reader-like contract with a read-only int and a settable int. Its methods return
 * single bytes, byte arrays, pwmph<byte> values, booleans, signed and unsigned 16-, 32- and 64-bit
 * integers, strings and string arrays.
 */
using System;

namespace xaaom;

internal interface bqcdb : IDisposable
{
    int jnqpw { get; }

    int cmfpm { get;set; }

    void jmcmv(int p0);

    byte lmxaz();

    void dtddy(byte[] p0, int p1, int p2);

    byte[] fnnch(int p0);

    pwmph<byte> ninev(int p0);

    byte[] ytccs();

    bool zdeux();

    long flzqw();

    ulong prmuh();

    int qtywv();

    uint hbbgb();

    short brttk();

    ushort fnjtu();

    byte[] rqfof();

    string jolos();

    string gplim();

    string[] fkufv();

    byte[] qvoum();

    string qnrvd();

    pwmph<byte> dgtrg();

    pwmph<byte> pknxv();

    pwmph<byte> betcp(pwmph<byte> p0);
}
