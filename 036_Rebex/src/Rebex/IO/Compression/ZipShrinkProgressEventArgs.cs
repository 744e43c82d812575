/*
 * Adds internal methods that set the Processed and Total counts of these public
 * ProgressChangedEventArgs, so only code in this assembly can change them through these methods.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Rebex.IO.Compression
{
        /// <summary>
        /// Event arguments for the shrink progress event.
        /// </summary>
        public partial class ZipShrinkProgressEventArgs : ProgressChangedEventArgs
        {
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void SetProcessed(long processed)
                {
                        Processed = processed;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void SetTotal(long total)
                {
                        Total = total;
                }
        }
}
