using System.IO;

#nullable restore
#nullable disable
namespace kjkwg
{
    /// <summary>
    /// A version of <see cref="cxmvt"/> that flushes the underlying stream when the subscription is closed.
    /// </summary>
    internal sealed class FlushingSubscriptionStream : cxmvt
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FlushingSubscriptionStream"/> class.
        /// </summary>
        /// <param name="stream">The stream to provide subscription service for.</param>
        public FlushingSubscriptionStream(Stream stream)
            : base(stream, true)
        {
        }

        /// <summary>
        /// Close the subscription stream. Flushes the underlying stream.
        /// </summary>
        protected override void juwps()
        {
            // The stream may be null, in which case only the base close step runs.
            Stream stream = rsaxg;

            // The flush runs before the base close step, so buffered data is pushed out first.
            if (stream != null)
                stream.Flush();
            base.juwps();
        }
    }
}
