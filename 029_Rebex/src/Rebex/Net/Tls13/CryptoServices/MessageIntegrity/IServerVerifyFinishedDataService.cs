#if XPLAT_TLS

using System;
using Rebex.Utils;
using Rebex.Security.Cryptography;
using Rebex.Net.Tls13.PseudoRandomComputation;

namespace Rebex.Net.Tls13.CryptoServices.MessageIntegrity
{
	internal interface IServerVerifyFinishedDataService : IDisposable
	{
		bool VerifyClientData(Secret clientHandshakeTrafficSecret, MessagesHash transcriptHash, ArrayView<byte> verifyClientData, HashingAlgorithmId hashingAlgorithmId);
		ArrayView<byte> CalculateServerVerifyData(Secret baseKey, MessagesHash transcriptHash, HashingAlgorithmId hashingAlgorithmId);
	}
}

#endif
