/*
 * Passes a stream and false to ovgqa; Finish calls the base lqofq.
 */
namespace dkywv {
    internal sealed class ArchiveStreamWrapper : ovgqa
    {
        public ArchiveStreamWrapper(System.IO.Stream stream) : base(stream, false)
        {
        }

        public void Finish()
        {
            base.lqofq();
        }
    }
}
