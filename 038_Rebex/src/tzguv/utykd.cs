/*
 * Converts between an RSA key and two blobs. The private blob holds the modulus, exponent, D,
 * InverseQ, P and Q in that order, and the public blob holds the key type followed by the exponent
 * and then the modulus.
 */
#nullable      enable annotations
#pragma warning disable IDE0060 // Unused parameters should be renamed.

using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace tzguv
{
    internal class utykd : bqwpw
    {
        public kdffz etpyv(cjsck reader, string keyType)
        {
            // Fields are read in the order inavr writes the private blob; DP and DQ are neither
            // read nor written here.
            return new kdffz(new RSAParameters
            {
                Modulus = reader.gmgnb(),
                Exponent = reader.gmgnb(),
                D = reader.gmgnb(),
                InverseQ = reader.gmgnb(),
                P = reader.gmgnb(),
                Q = reader.gmgnb()
            });
        }

        public eotpa inavr(kdffz key, string keyType)
        {
            RSAParameters rSAParameters = key.styqb();
            cjsck privateBlob = new cjsck();
            privateBlob.rvjyj(rSAParameters.Modulus);
            privateBlob.rvjyj(rSAParameters.Exponent);
            privateBlob.rvjyj(rSAParameters.D);
            privateBlob.rvjyj(rSAParameters.InverseQ);
            privateBlob.rvjyj(rSAParameters.P);
            privateBlob.rvjyj(rSAParameters.Q);
            cjsck publicBlob = new cjsck();
            publicBlob.jtzzz(keyType);
            // The public blob reverses the private blob's order, putting the exponent ahead of the
            // modulus.
            publicBlob.rvjyj(rSAParameters.Exponent);
            publicBlob.rvjyj(rSAParameters.Modulus);
            return new eotpa(publicBlob.ddhgk(), privateBlob.ddhgk());
        }
    }
}

#nullable restore
#pragma warning restore IDE0060 // Unused parameters should be renamed.
