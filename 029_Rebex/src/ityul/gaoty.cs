/*
 * Returns qmpyd and fuqdz objects from a cipher suite and an mgwjv setup, each with and without
 * lflaq keys. ngqea, pqnrt and rewsl follow the same four-method pattern.
 */
using System;
using System.Security.Cryptography;
using Rebex.Net;
using Rebex.Net.Tls13;

namespace ityul
{
    internal interface gaoty : yhhyc, IDisposable
    {
        qmpyd qzbqa(StandardCipherSuite cipherSuite, mgwjv setup, lflaq keys);
        qmpyd elqre(StandardCipherSuite cipherSuite, mgwjv setup);

        fuqdz bhcri(StandardCipherSuite cipherSuite, mgwjv setup, lflaq keys);

        fuqdz wotec(StandardCipherSuite cipherSuite, mgwjv setup);
    }
}
