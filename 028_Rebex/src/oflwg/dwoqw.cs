/*
 * Abstract base for authentication handlers: mspqj consumes each incoming packet along with its
 * type, oaafy yields the resulting synmm, and jjoma and lqewj default to doing nothing and
 * returning null.
 */
namespace oflwg
{
    internal abstract class dwoqw
    {
        public const string qvbgd = "none";

        public const string ldyzs = "keyboard-interactive";

        public const string grgbz = "password";

        public const string itzwm = "publickey";

        public abstract bool mspqj(wrmhl packetType, nmokn packet);

        public abstract synmm oaafy();

        public virtual void jjoma()
        {
        }

        public virtual string lqewj
        {
            get
            {
                return null;
            }
        }
    }
}
