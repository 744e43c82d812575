/*
 * Receives progress reports that pair event arguments of type T with a long value.
 */
using System;
using System.Runtime.CompilerServices;

namespace Rebex.IO.Compression
{
        internal interface IProgressSink<T>
                where T : EventArgs
        {
                [MethodImpl(MethodImplOptions.NoInlining)]
                void Report(T args, long value);
        }
}
