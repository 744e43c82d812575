/*
 * A disposable widmr that maps a dguuc attribute to DistinguishedName values.
 */
using System;
using Rebex.Security.Certificates;

namespace ityul
{
    internal interface knbfj: widmr, IDisposable
    {
        pwext<DistinguishedName> yebvq(dguuc directoryAttribute);
    }
}
