/*
 * Message of type bdhng.elshq whose encoding is the single byte 1. irodw is a shared instance, and
 * gbuxq matches the one byte written.
 */
namespace tvxml
{
    internal class vheeq : vvssv
    {
        public override int gbuxq
        {
            get
            {
                return 1;
            }
        }
        public override void mvibq(byte[] buffer, int offset)
        {
            buffer[offset] = 1;
        }

        public vheeq()
            : base(bdhng.elshq)
        {
        }

        public static readonly vheeq irodw = new vheeq();
    }
}
