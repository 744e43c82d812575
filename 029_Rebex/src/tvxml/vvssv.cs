/*
 * Base for messages tagged with a bdhng type. gbuxq gives the encoded size and mvibq writes the
 * encoding, and ewvdh allocates exactly gbuxq bytes, so mvibq must stay within them.
 */
namespace tvxml
{
    internal abstract class vvssv
    {
        private bdhng type;
        public abstract int gbuxq { get; }
        public abstract void mvibq(byte[] buffer, int offset);
        public bdhng tyqmc
        {
            get
            {
                return type;
            }
        }
        public byte[] ewvdh()
        {
            var d = new byte[gbuxq];
            mvibq(d, 0);
            return d;
        }
        public vvssv(bdhng messageType)
        {
            type = messageType;
        }
    }
}
