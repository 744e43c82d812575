/*
 * Writes through ophoh with leaveOpen false; Finish runs the base znouj step.
 */
namespace tvlvc
{
    internal sealed class RawWriteStream : ophoh
    {
        public RawWriteStream(System.IO.Stream stream) : base(stream, false)
        {
        }
        public void Finish()
        {
            base.znouj();
        }
    }
}
