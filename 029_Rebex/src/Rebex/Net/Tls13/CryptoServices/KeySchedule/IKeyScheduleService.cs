#if XPLAT_TLS
using System;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Rebex.Utils.Functional;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.RecordProtocol;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.CryptoServices.KeySchedule
{
	internal interface IKeyScheduleService : IDisposable
	{
		KeyScheduleResultBase GenerateClientEarlyTrafficSecret(EndPointRole role, InputKeyingMaterial psk, IHashService hashService, RecordCounter recordCounter = null);
		KeyScheduleResultBase GenerateApplicationSecrets(KeyScheduleResultBase lastKeyScheduleResult, IHashService hashService);
		KeyScheduleResultBase GenerateResumptionMasterSecret(KeyScheduleResultBase lastKeyScheduleResult, IHashService hashService);
		KeyScheduleResultBase GenerateLimitedHandshakeSecrets(KeyScheduleResultBase lastKeyScheduleResult, IHashService hashService, Optional<PrivatePublicKeyPair> privatePublicKeyPair, NamedGroup? namedGroup, StandardCipherSuite cipherSuite);
		KeyScheduleResultBase GenerateFullHandshakeSecrets(KeyScheduleResultBase lastKeyScheduleResult, IHashService hashService, Optional<PrivatePublicKeyPair> privatePublicKeyPair, NamedGroup? namedGroup, StandardCipherSuite cipherSuite);
		KeyScheduleResultBase PrepareHandshakeSecretsWithAppSecretsEncryptor(KeyScheduleResultBase handshakeSecrets, KeyScheduleResultBase appSecrets);
		KeyScheduleResultBase UpgradeToFullHandshakeSecrets(KeyScheduleResultBase lastKeyScheduleResult);
		KeyScheduleResultBase RegenerateApplicationSecrets(KeyScheduleResultBase lastKeyScheduleResult);
		KeyScheduleResultBase RegenerateApplicationSecretsForEncryptor(KeyScheduleResultBase lastKeyScheduleResult);
		KeyScheduleResultBase RegenerateApplicationSecretsForDecryptor(KeyScheduleResultBase lastKeyScheduleResult);
		KeyScheduleResultBase ActivateFullAppSecrets(KeyScheduleResultBase handshakeSecretsWithAppSecretsEncryptor);
	}
}
#endif
