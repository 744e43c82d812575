/*
 * Extends ygaxi with bushi, which lists DistinguishedName values for a vqlba.
 */
using System;
using Rebex.Security.Certificates;

namespace rpolm
{
    internal interface uiehc : ygaxi, IDisposable
    {
        iqizc<DistinguishedName> bushi(vqlba p0);
    }
}
