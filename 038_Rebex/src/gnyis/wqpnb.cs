/*
 * Single-block cipher contract with BlockSize, plus transfer-level flags.
 */
using System;

namespace gnyis
{
    internal interface IBlockCipher
    {
        int BlockSize { get; }

        void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);

        void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
    }
}

namespace gnyis
{
    [Flags]
    internal enum TransferFlags
    {
        None = 0,

        Basic = 1,

        /// <summary>
        /// Extended is Basic|2 and Full is Basic|4, so Full does not include Extended.
        /// </summary>
        Extended = 3,

        Full = 5
        ,
    }
}
