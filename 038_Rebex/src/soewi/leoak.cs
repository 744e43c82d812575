/*
 * Converts elliptic-curve keys to and from pommh blobs, taking the curve name from the key type
 * when reading and from key.rhyck when writing.
 */
using Rebex.Security.Cryptography;

namespace soewi
{
    internal class leoak : jjire
    {
        public vcfdo ctvrn(pommh reader, string keyType)
        {
            // The first string of the private section is read and discarded; the curve comes from
            // keyType instead.
            reader.tfyfc();
            byte[] publicPoint = reader.ywtvd();
            byte[] privateScalar = reader.ywtvd();
            string curveName = ygihi.axbua(keyType);
            efthm qParam = new efthm(privateScalar, publicPoint, (ozzlk)curveName);
            return new vcfdo(qParam, AsymmetricKeyAlgorithmId.ECDsa);
        }

        public klftr vedjv(vcfdo key)
        {
            byte[] publicPoint = key.ymtet().kmkxg();
            pommh privateWriter = new pommh();
            var curveName = ygihi.tfzak(key.rhyck);
            privateWriter.ibbtc(curveName);
            privateWriter.wprxl(publicPoint);
            byte[] privateKeyInfo = key.zrbbz();
            efthm ecParameters = new efthm();
            // The scalar is parsed from zrbbz's output and written last, after curve name and
            // point, matching the order ctvrn reads.
            aqwik.zevfb(ecParameters, privateKeyInfo);
            privateWriter.mcdkt(ecParameters.vdxwq.wlawd);
            pommh publicWriter = new pommh();
            publicWriter.ibbtc(key.xlcrw);
            publicWriter.ibbtc(curveName);
            publicWriter.wprxl(publicPoint);
            return new klftr(publicWriter.wdqzz(), privateWriter.wdqzz());
        }
    }
}
