/*
 * A protected record that holds only its encrypted bytes. Its type is always blzxc and its version
 * always vklyo, and its length is the byte count cast to ushort. Equality and hashing depend on
 * the bytes alone.
 */
using System;

namespace briletia;

internal struct rtlri : IEquatable<rtlri>
{
    [bsvfq]
    readonly ekhih<byte> encrypted;
    public rtlri(ekhih<byte> encryptedRecord)
    {
        // A view built from a null array is rejected.
        if (encryptedRecord == (ekhih<byte>)(byte[])null)
        {
            throw new ArgumentNullException(fb.fq(38246));
        }
        encrypted = encryptedRecord;
    }
    public lppzy hrqzi => lppzy.blzxc;
    public owjdb ihdcb => owjdb.vklyo;
    public ushort jtyko => (ushort)cwmlv.phksg;
    public ekhih<byte> cwmlv => encrypted;
    public bool Equals(rtlri other)
    {
        return cwmlv.Equals(other.cwmlv);
    }
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (obj is not rtlri y)
        {
            return false;
        }
        return Equals(y);
    }
    public override int GetHashCode()
    {
        return cwmlv.GetHashCode();
    }
}
