using System;
namespace olruh { internal interface IKeyMaterial:System.IDisposable {vhhqc Parameters {get;}jeomf CreateTransform();raqbf<byte> Key {get;}raqbf<byte> Nonce {get;} } }
