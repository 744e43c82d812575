/*
 * Wraps a stream so that closing the wrapper first flushes the inner stream, then runs the base
 * closing logic.
 */
namespace Rebex.Security
{
    using System.IO;
    using Rebex.IO;

    /// <summary>
    /// Undisposable stream.
    /// </summary>
    internal sealed class UnclosableStream : WrapperStream
    {
        public UnclosableStream(Stream inner)
            : base(inner, true)
        {
        }

        protected override void OnClosing()
        {
            // Inner is read once, so the null check and the Flush use the same reference.
            var inner = Inner;
            if (inner != null)
            {
                inner.Flush();
            }
            base.OnClosing();
        }
    }
}
