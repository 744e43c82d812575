/*
 * Creates IKeyShare objects for a role, either from a syely group with algorithms or from a
 * received wrejp share.
 */
using Rebex.Security.Cryptography;
using System;

namespace tomjb;

internal interface IKeyExchangeFactory : IDisposable
{
    IKeyShare Create(EndpointRole role, syely group, tewvh<AsymmetricKeyAlgorithm> algorithms);
    IKeyShare Create(EndpointRole role, wrejp keyShare);
    bool IsSupported(syely group);
}
