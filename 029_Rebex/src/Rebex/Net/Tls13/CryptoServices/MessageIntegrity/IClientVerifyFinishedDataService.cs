#if XPLAT_TLS

using System;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace Rebex.Net.Tls13.CryptoServices.MessageIntegrity
{
	internal interface IClientVerifyFinishedDataService : IDisposable
	{
		bool VerifyServerData(Secret baseKy, MessagesHash transcriptHash, ArrayView<byte> serverVerifyData, HashingAlgorithmId hashingAlgorithmId);
		ArrayView<byte> CalculateClientVerifyData(Secret baseKey, MessagesHash transcriptHash, HashingAlgorithmId hashingAlgorithmId);
	}
}

#endif
