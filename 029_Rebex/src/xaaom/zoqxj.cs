/*
 * xjabx and oxnrn differ only by the extra agihz argument of oxnrn; both return a flxgp of whzzm.
 */
namespace xaaom
{
    internal interface zoqxj
    {
        flxgp<whzzm> xjabx(pwmph<byte> data, aplal context, dqdmk<mphhf> items, gkfjo options);
        flxgp<whzzm> oxnrn(pwmph<byte> data, aplal context, agihz extra, dqdmk<mphhf> items, gkfjo options);
    }
}
