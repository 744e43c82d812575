/*
 * Disposable interface linking qoeqh keys, HashingAlgorithmId values and Rebex HashingAlgorithm
 * objects. It can turn either a qoeqh or a HashingAlgorithmId into a qcydo, can turn a
 * HashingAlgorithmId into a HashingAlgorithm, and can convert a qoeqh to an id or test it.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace cyveno
{
    internal interface wfizb : System.IDisposable
    {
        #region Dependencies

        qcydo bnqbp(qoeqh p0);
        qcydo tmndo(HashingAlgorithmId p0);
        bool tpchz(qoeqh p0);
        HashingAlgorithm fqant(HashingAlgorithmId p0);
        HashingAlgorithmId epjei(qoeqh p0);

        #endregion
    }
}
