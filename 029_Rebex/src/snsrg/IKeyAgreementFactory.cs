/*
 * Creates IKeyAgreement objects for a role, either from parameters and a list of allowed
 * algorithms or from a vyoob key share.
 */
namespace snsrg
{
using System;

using Rebex.Security.Cryptography;

internal interface IKeyAgreementFactory : IDisposable
{
IKeyAgreement Create(EndpointRole role, bodni parameters, dfvfy<AsymmetricKeyAlgorithm> algorithms
);

IKeyAgreement Create(EndpointRole role, vyoob keyShare);

bool IsSupported(bodni parameters);
}
}
