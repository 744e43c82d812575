/*
 * Declares shared enums, interfaces, a delegate and constants for this namespace; nothing here
 * runs logic, so each type only fixes a contract or a set of values.
 */
using System;
using System.Threading.Tasks;
using Rebex.Security.Cryptography;

#nullable disable
namespace lhsry
{
    internal enum OperationKind : int
    {
        None = 0,
        First = 1,
        Second = 2,
        Fourth = 4,
        Sixth = 6,
        Seventh = 7,
    }

    internal interface IByteTransform
    {
        byte[] Transform(byte[] data);
    }

    internal delegate int SegmentHandler<T0>(System.ArraySegment<T0> segment);

    /// <summary>
    /// Both equals Inbound | Outbound (1 | 2 = 3) even though the enum has no Flags attribute.
    /// </summary>
    internal enum Direction : int
    {
        Inbound = 1,
        Outbound = 2,
        Both = 3,
    }

    internal interface IBlockTransform
    {
        int BlockSize {get;}
        void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
        void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
    }

    internal interface IAsyncReceiver : lhsry.qrnmd, System.IDisposable, System.IAsyncDisposable
    {
        System.Threading.Tasks.Task<int> ReceiveAsync(System.ArraySegment<byte> data);
    }

    internal interface IInterfaceProvider
    {
        TInterface GetInterface<TInterface>() where TInterface : class;
    }

    internal static class AdditionalSymmetricKeyAlgorithms
    {
        /// <summary>
        /// Casting 7 extends SymmetricKeyAlgorithmId with a value beyond its named members, which
        /// C# enums allow.
        /// </summary>
        public const SymmetricKeyAlgorithmId AdditionalAlgorithm = (SymmetricKeyAlgorithmId)7;
    }

    internal static class SizeConstants
    {
        internal const int DefaultCount = 15;
        internal const int DefaultSize = 16;
    }

    [System.Flags]
    internal enum ChannelOptions : int
    {
        First = 1,
        Second = 2,
        /// <summary>
        /// Both is the union of First and Second, so HasFlag(Both) is true only when both bits are
        /// set.
        /// </summary>
        Both = 3,
    }
}
