/*
 * Abstract dxjqo subclass; each concrete subclass must supply an mkjjr through vdpby.
 */
using lxlsd;
using pxsvw.qamja;
using wnbyo;

namespace lxlsd
{
    internal abstract class rovda : dxjqo
    {
        public abstract mkjjr vdpby();

        /// <summary>
        /// Hands both arguments unchanged to the dxjqo constructor.
        /// </summary>
        public rovda(cejcj first, hxjwn second)
            : base(first, second)
        {
        }
    }
}
