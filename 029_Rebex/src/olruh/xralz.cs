using System;
namespace olruh { internal interface IAeadCipher:IKeyMaterial, System.IDisposable {void Initialize(nnggr p0);int Process(raqbf<byte> p0,raqbf<byte> p1,raqbf<byte> p2,raqbf<byte> p3,raqbf<byte> p4); } }
