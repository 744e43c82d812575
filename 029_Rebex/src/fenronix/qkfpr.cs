/*
 * Extends rhbmi with a lookup of DistinguishedName values from an orqhq issuer list.
 */
using System;
using Rebex.Security.Certificates;

namespace fenronix
{
    internal interface qkfpr : rhbmi, IDisposable
    {
        xmfen<DistinguishedName> hipgd(orqhq issuerList);
    }
}
