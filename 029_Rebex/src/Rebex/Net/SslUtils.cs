/*
 * Lazily parses the authority entries in a certificate object's byte field, one type and
 * length-prefixed name per loop, after an eager null check.
 */
using System;
using System.Collections.Generic;

namespace Rebex.Net;

internal static class SslUtils
{
    public static IEnumerable<hbidj> GetCertAuthorities(this rxucm cert)
    {
        if (cert == null)
        {
            throw new ArgumentNullException(Res.GetString("ExceptionArgumentNull", "cert"));
        }

        // A separate iterator lets the null check throw at call time, not on first enumeration.
        return EnumerateCertAuthorities(cert);
    }

    private static IEnumerable<hbidj> EnumerateCertAuthorities(rxucm cert)
    {
        if (cert.enxfz != null && cert.enxfz.Length > 0)
        {
            using epwjl reader = hjglb.jzhhj.rieps(cert.enxfz);
            while (!xqsxn.hutzf(reader))
            {
                gkhji authorityType = (gkhji)reader.mhhkf();
                int offset = reader.tnuso;
                ushort nameLength = reader.mhhkf();
                // The offset is taken before the length is read, so each name slice keeps its
                // 2-byte length prefix.
                ekhih<byte> authorityName = reader.rvoot().itbid(offset, nameLength + 2);
                reader.gsytf(nameLength);

                yield return hbidj.ckqna(authorityType, authorityName, ccgmz.mzjty);
            }
        }
    }
}
