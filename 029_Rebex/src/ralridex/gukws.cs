/*
 * Binds the base class to one message type and passes each buffer to a generic helper.
 */
using ksbwj;

namespace ralridex
{
internal class gukws<TMessage> : anrac where TMessage : reakf
{
    public gukws(cmmne owner, int limit = 200) : base(owner, limit) { }

    internal override ouyem bunaz(kmmjp<byte> buffer)
    {
        return jxbhd<TMessage>(buffer, tibal, axjhz);
    }
}
}
