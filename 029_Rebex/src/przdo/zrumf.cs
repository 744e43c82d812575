/*
 * Implements tnazc with three checks that each return true whatever their arguments are, so every
 * pair is accepted.
 */
namespace przdo
{
    internal class zrumf : tnazc
    {
        public bool pfvkk(zmjuz first, zmjuz second, nqscu side)
        {
            return true;
        }

        public bool auwcc(bttvl first, bttvl second, nqscu side)
        {
            return true;
        }

        public bool jjltv(bttvl first, bttvl second, hrwgf context)
        {
            return true;
        }
    }
}
