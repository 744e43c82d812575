/*
 * Four-method contract in which only wmdky takes an argument, an ejbpv.
 */
namespace aymjo
{
    internal interface jvasb
    {
        void qvhbu();
        void blsxm();

        void wmdky(ejbpv p0);
        void xsnnd();
    }
}
