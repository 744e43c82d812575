using System;
using System.Security.Cryptography;

namespace przdo;

/// <summary>
///     Counter mode on top of a block cipher transform (e.g. AES): successive counter blocks
///     are encrypted and the result is XORed with the input, so large data can be processed
///     as a stream.
/// </summary>
internal class sstvy : ICryptoTransform
{
    private readonly int _blockSize;

    /// <summary>
    ///     Counter block, incremented after each use.
    /// </summary>
    private readonly byte[] _counter;

    /// <summary>
    ///     Buffer for the encrypted counter blocks.
    /// </summary>
    private readonly byte[] _keyStream;
    private readonly ICryptoTransform _transform;

    public sstvy(ICryptoTransform transform, byte[] key)
    {
        // The passed array is the starting counter block and its length sets the block size; it is
        // kept, not copied, so the caller's array advances with the counter.
        _blockSize = key.Length;
        _counter = key;
        _transform = transform;
        // Largest multiple of the block size up to 4096 bytes; for example, 16 gives 4096 and 24
        // gives 4080.
        _keyStream = new byte[4096 / _blockSize * _blockSize];
    }

    public bool CanReuseTransform => _transform.CanReuseTransform;

    public bool CanTransformMultipleBlocks => _transform.CanTransformMultipleBlocks;

    public int InputBlockSize => _transform.InputBlockSize;

    public int OutputBlockSize => _transform.OutputBlockSize;

    public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer,
        int outputOffset)
    {
        // Only whole blocks are accepted, and TransformFinalBlock throws, so a partial last block
        // cannot pass through this transform.
        int x = inputCount % _blockSize;
        if (x != 0)
        {
            throw new ArgumentException($"{nameof(inputCount)} parameters must be divideable by {_blockSize}.");
        }

        int y = inputCount;

        while (inputCount > 0)
        {
            // b is a multiple of the block size, since both operands are.
            int b = Math.Min(_keyStream.Length, inputCount);

            for (int a = 0; a < b; a += _blockSize)
            {
                Array.Copy(_counter, 0, _keyStream, a, _blockSize);

                // Big-endian increment where the carry moves left while a byte wraps to zero; for
                // example, 00 FF becomes 01 00, and all FF wraps to all zero.
                int i = _blockSize;
                do
                {
                    _counter[--i]++;
                } while (_counter[i] == 0 && i > 0);
            }

            // All counter blocks of this chunk are encrypted in one call, in place.
            _transform.TransformBlock(_keyStream, 0, b, _keyStream, 0);
            for (int a = 0; a < b; ++a)
            {
                // Each byte is read before it is written, so input and output may share a buffer.
                outputBuffer[outputOffset++] = (byte)(inputBuffer[inputOffset++] ^ _keyStream[a]);
            }

            inputCount -= b;
        }

        return y;
    }

    public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
    {
        throw new NotSupportedException();
    }

    public void Dispose()
    {
        _transform?.Dispose();
    }
}
