/*
 * Derives a ukzpy from a secret and transcript hash bytes.
 */
using System;
using Rebex.Security.Cryptography;

namespace ccwsx
{
	internal interface ISecretDeriver : IDisposable
	{
		ukzpy Derive(ojrjp secret, pspdw<byte> transcriptMessagesHash, HashingAlgorithmId hashId);
	}
}
