/*
 * Disposable. It builds jhvhv objects for an elaoa direction, either from a cxvtj id and an
 * optional private key or from an ezhyr job, and wszgt tests a cxvtj id.
 */
using System;
using Rebex.Security.Cryptography;

namespace belreno
{
    interface ojndn : IDisposable
    {
        jhvhv qyxvc(elaoa dir, cxvtj domainId, bvdmk<AsymmetricKeyAlgorithm> privKey);

        jhvhv opxht(elaoa dir, ezhyr job);

        bool wszgt(cxvtj itemId);
    }
}
