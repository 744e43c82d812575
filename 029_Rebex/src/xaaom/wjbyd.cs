/*
 * euqhl takes bytes, two item collections and options, and returns a flxgp of nutzy.
 */
namespace xaaom
{
    internal interface wjbyd
    {
        flxgp<nutzy> euqhl(pwmph<byte> data, dqdmk<ftwmr> firstItems, dqdmk<wvhqe> secondItems, iqpwc options);
    }
}
