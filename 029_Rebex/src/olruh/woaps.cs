using System;
namespace olruh { internal interface IRecordEncryptor:qapct, IKeyMaterial, System.IDisposable {void Initialize(tztow p0); } }
