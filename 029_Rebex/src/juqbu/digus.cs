/*
 * Produces nvgza-wrapped ybgyf messages from a byte sequence or an acwir, some of them also taking
 * a bjinw. yfmew and wwgqf are generic forms constrained to ybgyf, and rloev returns an unwrapped
 * ybgyf.
 */
namespace juqbu
{
    interface digus
    {
        nvgza<TMessage> yfmew<TMessage>(zwdyg<byte> p0)
            where TMessage : ybgyf;
        nvgza<ybgyf> waksj(zwdyg<byte> p0);
        nvgza<ybgyf> dpoce(zwdyg<byte> p0, bjinw p1);
        nvgza<ybgyf> dlcct(acwir p0, bjinw p1);
        nvgza<TMessage> wwgqf<TMessage>(acwir p0, bjinw p1)
            where TMessage : ybgyf;

        nvgza<ybgyf> bsxba(zwdyg<byte> p0);
        nvgza<ybgyf> uehrm(acwir p0);
        ybgyf rloev(acwir p0, bjinw p1);
    }
}
