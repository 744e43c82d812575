using System;
namespace olruh { internal interface ISignatureProvider:System.IDisposable {bool VerifySignature(syway p0,jwyhk p1,raqbf<byte> p2,Rebex.Security.Cryptography.HashingAlgorithmId p3);raqbf<byte> CreateSignature(syway p0,jwyhk p1,Rebex.Security.Cryptography.HashingAlgorithmId p2); } }
