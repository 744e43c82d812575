/*
 * Abstracts a byte source that reports a MessageKind status and offers three reads. ReadExactly
 * fills a buffer under a ReadMode. Read returns how many bytes it delivered. ReadByte returns one
 * byte as an int.
 */
using System.Runtime.CompilerServices;

namespace Rebex.IO.Compression
{
        internal interface IDataSource
        {
                MessageKind Status { [MethodImpl(MethodImplOptions.NoInlining)] get; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                void ReadExactly(byte[] buffer, int sourceOffset, int count, ReadMode mode);
                [MethodImpl(MethodImplOptions.NoInlining)]
                int Read(byte[] buffer, int sourceOffset, int count);
                [MethodImpl(MethodImplOptions.NoInlining)]
                int ReadByte();
        }
}
