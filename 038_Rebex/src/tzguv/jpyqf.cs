/*
 * Converts between a DSA key and two blobs. The private blob holds P, Q, G, Y and X, and the
 * public blob holds the key type followed by P, Q, G and Y.
 */
#nullable      enable annotations
#pragma warning disable IDE0060 // Unused parameters should be renamed.

using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace tzguv
{
    internal class jpyqf : bqwpw
    {
        public kdffz etpyv(cjsck reader, string keyType)
        {
            // Fields are read in the exact order inavr writes the private blob; reordering either
            // side breaks the round trip between the two methods.
            return new kdffz(new DSAParameters
            {
                P = reader.lzwpv(),
                Q = reader.lzwpv(),
                G = reader.lzwpv(),
                Y = reader.lzwpv(),
                X = reader.lzwpv()
            });
        }

        public eotpa inavr(kdffz key, string keyType)
        {
            DSAParameters dSAParameters = key.ganqt();
            cjsck privateBlob = new cjsck();
            privateBlob.rvjyj(dSAParameters.P);
            privateBlob.rvjyj(dSAParameters.Q);
            privateBlob.rvjyj(dSAParameters.G);
            privateBlob.rvjyj(dSAParameters.Y);
            privateBlob.rvjyj(dSAParameters.X);
            // X is left out here, so the public blob carries no secret value.
            cjsck publicBlob = new cjsck();
            publicBlob.jtzzz(keyType);
            publicBlob.rvjyj(dSAParameters.P);
            publicBlob.rvjyj(dSAParameters.Q);
            publicBlob.rvjyj(dSAParameters.G);
            publicBlob.rvjyj(dSAParameters.Y);
            return new eotpa(publicBlob.ddhgk(), privateBlob.ddhgk());
        }
    }
}

#nullable restore
#pragma warning restore IDE0060 // Unused parameters should be renamed.
