/*
 * Extends vifhd with per-cipher-suite factories: two return akpny and two odqpd, and in each pair
 * one overload also takes a zhpty nonced sequence generator.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace fenronix
{
    internal interface kqota : vifhd, IDisposable
    {
        akpny sywth(StandardCipherSuite cipherSuite, mfges requestContext, zhpty noncedSequenceGenerator);

        akpny jpcee(StandardCipherSuite cipherSuite, mfges requestContext);

        odqpd fnrpg(StandardCipherSuite cipherSuite, mfges requestContext, zhpty noncedSequenceGenerator);

        odqpd ryroc(StandardCipherSuite cipherSuite, mfges requestContext);
    }
}
