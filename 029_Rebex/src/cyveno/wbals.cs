/*
 * Disposable interface in which xitvr returns an anncd for a razkm and a Rebex
 * AsymmetricKeyAlgorithm, and podzu returns a bool for a razkm.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace cyveno
{
    internal interface wbals : System.IDisposable
    {
        #region Dependencies

        anncd xitvr(razkm p0, AsymmetricKeyAlgorithm p1);
        bool podzu(razkm p0);

        #endregion
    }
}
