/*
 * Disposable. kqunz and gozpj return ubpxy from a context plus an fmaup group or an oieks key
 * share, and gdbyc checks a group.
 */
using System;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace ityul
{
    internal interface qcjva : IDisposable
    {
        ubpxy kqunz(wwpke context, fmaup group, ujybb<AsymmetricKeyAlgorithm> algorithm);
        ubpxy gozpj(wwpke context, oieks keyShare);
        bool gdbyc(fmaup group);
    }
}
