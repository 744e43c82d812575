/*
 * Receives archive events: items added, removed, processed or progressing, operations, overall
 * start, progress, finish and completion. Shrink progress arrives through IProgressSink. IsActive
 * has a private setter, so only this class changes it, and Deactivate is the public way to clear
 * it. Item events carry a DFH item, and OnCompleted carries the NotificationReason the operation
 * ended with.
 */
using System.Runtime.CompilerServices;

namespace Rebex.IO.Compression
{
        internal class ZipArchiveNotifier : IProgressSink<ZipShrinkProgressEventArgs>
        {
                [MethodImpl(MethodImplOptions.NoInlining)]
                public ZipArchiveNotifier(QQH owner)
                {
                }

                /// <summary>
                /// Outside code can read the flag but can clear it only through Deactivate.
                /// </summary>
                public bool IsActive { [MethodImpl(MethodImplOptions.NoInlining)] private set; [MethodImpl(MethodImplOptions.NoInlining)] get; }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void Deactivate()
                {
                        IsActive = false;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void OnItemProcessed(DFH item)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private void OnStarted(int count)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private void OnProgress(int count)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void OnFinished()
                {
                }

                /// <summary>
                /// The completed flag and the uint value arrive together with the item they
                /// describe.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void OnItemProgress(DFH item, bool completed, uint value)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void OnItemAdded(DFH item)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void OnItemRemoved(DFH item)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void OnOperation(ArchiveOperation operation)
                {
                }

                /// <summary>
                /// Explicit implementation: Report is callable only through an
                /// IProgressSink&lt;ZipShrinkProgressEventArgs&gt; reference, not on a
                /// ZipArchiveNotifier variable.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                void IProgressSink<ZipShrinkProgressEventArgs>.Report(ZipShrinkProgressEventArgs args, long value)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void OnCompleted(NotificationReason reason)
                {
                }
        }
}
