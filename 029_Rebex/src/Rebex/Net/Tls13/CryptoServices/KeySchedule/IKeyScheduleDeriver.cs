/*
 * Disposable key-schedule helper producing secrets by derivation or label expansion, and
 * pseudo-random keys by extraction.
 */
using System;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13.CryptoServices.KeySchedule
{
    internal interface IKeyScheduleDeriver : IDisposable
    {
        Secret DeriveSecret(KeyScheduleDeriverParameters keyScheduleDeriverParameters);

        Secret ExpandLabel(KeyScheduleDeriverParameters keyScheduleDeriverParameters);

        PseudoRandomKey Extract(KeyScheduleExtractParameters keyScheduleExtractParameters);
    }
}
