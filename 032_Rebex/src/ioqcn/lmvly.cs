/*
 * Contract for objects that expose an integer id, lhjzz, and a drhzz operation.
 */
namespace ioqcn
{
    internal interface lmvly
    {
        int lhjzz { get; }

        void drhzz();
    }
}
