// Written from its callers (wjmaq.ChaCha20.Create): the portable ChaCha20 of RFC 7539, no hardware intrinsics.
using System;
using System.Buffers.Binary;

namespace wjmaq
{
	internal sealed class vonqg : ChaCha20
	{
		private readonly uint[] state = new uint[StateSizeInWords];

		private readonly byte[] keyStream = new byte[BlockSizeInBytes];

		// Bytes of keyStream used within the current call; BlockSizeInBytes means none is left.
		private int keyStreamUsed = BlockSizeInBytes;

		public vonqg(byte[] key, byte[] nonce, int counter)
		{
			ValidateKeyAndNonce(key, nonce);
			state[0] = Sigma0;
			state[1] = Sigma1;
			state[2] = Sigma2;
			state[3] = Sigma3;
			for (int i = 0; i < KeySizeInWords; i++)
			{
				state[4 + i] = BinaryPrimitives.ReadUInt32LittleEndian(key.AsSpan(i * 4));
			}
			ResetNonceCore(nonce, counter);
		}

		public override int Transform(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset)
		{
			ThrowIfDisposed();
			ValidateTransformArguments(input, inputOffset, inputCount, output, outputOffset);
			for (int i = 0; i < inputCount; i++)
			{
				if (keyStreamUsed == BlockSizeInBytes)
				{
					NextBlock(keyStream);
					keyStreamUsed = 0;
				}
				output[outputOffset + i] = (byte)(input[inputOffset + i] ^ keyStream[keyStreamUsed++]);
			}
			// As in the accelerated versions, the rest of a partly used block is dropped and the next
			// call starts on a new block (OpenSSH's chacha20-poly1305 takes its Poly1305 key this way).
			keyStreamUsed = BlockSizeInBytes;
			return inputCount;
		}

		protected override void GeneratePoly1305KeyCore(Span<byte> result, nint counter)
		{
			// As in the accelerated versions: the next key stream block gives the key and is consumed.
			byte[] block = new byte[BlockSizeInBytes];
			NextBlock(block);
			block.AsSpan(0, KeySizeInBytes).CopyTo(result);
			Array.Clear(block, 0, block.Length);
			keyStreamUsed = BlockSizeInBytes;
		}

		protected override void ResetNonceCore(byte[] copy, int startIndex)
		{
			// startIndex is the block counter to restart from.
			state[12] = (uint)startIndex;
			for (int i = 0; i < NonceSizeInWords; i++)
			{
				state[13 + i] = BinaryPrimitives.ReadUInt32LittleEndian(copy.AsSpan(i * 4));
			}
			keyStreamUsed = BlockSizeInBytes;
		}

		protected override void Dispose(bool disposing)
		{
			Array.Clear(state, 0, state.Length);
			Array.Clear(keyStream, 0, keyStream.Length);
			base.Dispose(disposing);
		}

		private void NextBlock(byte[] block)
		{
			uint[] x = (uint[])state.Clone();
			for (int round = 0; round < 10; round++)
			{
				QuarterRound(x, 0, 4, 8, 12);
				QuarterRound(x, 1, 5, 9, 13);
				QuarterRound(x, 2, 6, 10, 14);
				QuarterRound(x, 3, 7, 11, 15);
				QuarterRound(x, 0, 5, 10, 15);
				QuarterRound(x, 1, 6, 11, 12);
				QuarterRound(x, 2, 7, 8, 13);
				QuarterRound(x, 3, 4, 9, 14);
			}
			for (int i = 0; i < StateSizeInWords; i++)
			{
				BinaryPrimitives.WriteUInt32LittleEndian(block.AsSpan(i * 4), x[i] + state[i]);
			}
			Array.Clear(x, 0, x.Length);
			// The counter must not wrap, or the key stream would repeat.
			state[12] = checked(state[12] + 1);
		}

		private static void QuarterRound(uint[] x, int a, int b, int c, int d)
		{
			x[a] += x[b]; x[d] = RotateLeft(x[d] ^ x[a], 16);
			x[c] += x[d]; x[b] = RotateLeft(x[b] ^ x[c], 12);
			x[a] += x[b]; x[d] = RotateLeft(x[d] ^ x[a], 8);
			x[c] += x[d]; x[b] = RotateLeft(x[b] ^ x[c], 7);
		}

		private static uint RotateLeft(uint value, int count)
		{
			return (value << count) | (value >> (32 - count));
		}
	}
}
