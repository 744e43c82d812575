/*
 * Specializes dytcm for one message type by forwarding sxizt data to dytcm.srdjd with TMessage.
 */
namespace zalbenor
{
    internal class sxqod<TMessage>
        : dytcm
        where TMessage : jdyey
    {
        public sxqod(jatuc context, int size = 200) : base(context, size)
        {
        }

        internal override dytcm.nmlzi sxizt(acgsh<byte> data)
        {
            // Passes the inherited oipjd and ofyus along unchanged.
            return dytcm.srdjd<TMessage>(data, oipjd, ofyus);
        }
    }
}
