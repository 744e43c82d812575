/*
 * Converts DSA keys between DSAParameters and pommh blobs, writing P, Q, G, Y and X in a fixed
 * order that ctvrn reads back the same way.
 */
using System.Security.Cryptography;

namespace soewi
{
    internal class cnxum : jjire
    {
        public vcfdo ctvrn(pommh reader, string keyType)
        {
            DSAParameters parameters = default(DSAParameters);
            parameters.P = reader.ywtvd();
            parameters.Q = reader.ywtvd();
            parameters.G = reader.ywtvd();
            parameters.Y = reader.ywtvd();
            parameters.X = reader.ywtvd();
            return new vcfdo(parameters);
        }

        public klftr vedjv(vcfdo key)
        {
            DSAParameters parameters = key.cxscz();
            pommh privateWriter = new pommh();
            privateWriter.mcdkt(parameters.P);
            privateWriter.mcdkt(parameters.Q);
            privateWriter.mcdkt(parameters.G);
            privateWriter.mcdkt(parameters.Y);
            privateWriter.mcdkt(parameters.X);
            pommh publicWriter = new pommh();
            // The public blob starts with the same aw.bq(12814) value that mouxw uses to register
            // this handler, then P, Q, G and Y, without X.
            publicWriter.ibbtc(aw.bq(12814));
            publicWriter.mcdkt(parameters.P);
            publicWriter.mcdkt(parameters.Q);
            publicWriter.mcdkt(parameters.G);
            publicWriter.mcdkt(parameters.Y);
            return new klftr(publicWriter.wdqzz(), privateWriter.wdqzz());
        }
    }
}
