/*
 * Derives a binder key from the secret through evnhl.zojeo, using label wahtm.zgpzi, context
 * uhjzh.tsafh and the length kcysh.twfbp gives for the algorithm. It then computes an HMAC over
 * the transcript hash with that key.
 */
using Rebex;
namespace przdo
{
    internal static class rancp
    {
        public static ArrayView<byte> xnelu(ukomi provider, qrfuh secret, nimic transcriptHash, Rebex.Security.Cryptography.HashingAlgorithmId algorithm)
        {
            qrfuh binderKey = evnhl.zojeo(secret, wahtm.zgpzi, new lypoc((ArrayView<byte>)uhjzh.tsafh), (int)kcysh.twfbp(algorithm), algorithm);
            ArrayView<byte> result;
            // The HMAC object is disposed once its result has been computed.
            using (kudfu hmac = provider.wwabl(algorithm))
            {
                hmac.paeqs = klfpq.Hmac;
                hmac.bivhf(binderKey.mtghz.CoalesceToArray());
                result = (ArrayView<byte>)hmac.ftxuz(transcriptHash.bxejk.CoalesceToArray());
            }
            return result;
        }
    }
}
