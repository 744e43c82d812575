using System;
namespace olruh { internal interface IKeyExchangeProvider:System.IDisposable {boikw CreateKeyExchange(estnr p0,qicyl<Rebex.Security.Cryptography.AsymmetricKeyAlgorithm> p1);bool IsSupported(estnr p0); } }
