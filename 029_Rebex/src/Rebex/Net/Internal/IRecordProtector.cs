/*
 * Sets a cipher key and sequence number with Initialize, then encrypts or decrypts BufferSpan
 * data, returning an int.
 */
using System;

namespace Rebex.Net.Internal
{
	internal interface IRecordProtector : IDisposable
	{
		void Initialize(CipherKey key, int sequence);
		void Reset();
		int Encrypt(BufferSpan<byte> data);
		int Decrypt(BufferSpan<byte> data);
	}
}
