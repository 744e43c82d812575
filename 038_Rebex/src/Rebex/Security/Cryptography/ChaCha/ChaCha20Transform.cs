// Written from its callers (ChaCha20Avx2, ChaCha20AdvSimd): their base, joined on wjmaq.ChaCha20 (which creates them).
using System;

namespace Rebex.Security.Cryptography.ChaCha
{
	internal abstract class ChaCha20Transform : wjmaq.ChaCha20
	{
		protected ChaCha20Transform(byte[] key, byte[] nonce)
		{
			ValidateKeyAndNonce(key, nonce);
		}

		protected void ValidateTransform(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset)
		{
			ThrowIfDisposed();
			ValidateTransformArguments(input, inputOffset, inputCount, output, outputOffset);
		}

		protected abstract void GetPoly1305OneTimeKey(Span<byte> destinationState, nint dstSize);

		protected abstract void SetEncryptionState(byte[] counterAndNonce, int counterAdj);

		protected override void GeneratePoly1305KeyCore(Span<byte> result, nint counter)
		{
			GetPoly1305OneTimeKey(result, counter);
		}

		protected override void ResetNonceCore(byte[] copy, int startIndex)
		{
			SetEncryptionState(copy, startIndex);
		}
	}
}
