/*
 * Declares a read-only description of an asymmetric key: a string, its AsymmetricKeyAlgorithmId,
 * and its key size.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace dudog { 


    internal interface xkjov {

        string hjitm { get; }

        AsymmetricKeyAlgorithmId zbcai { get; }



        int KeySize { get; }
    }
}
