/*
 * Generic interface with one method, PH, which takes a value of type C and a long.
 */
namespace Rebex.IO.Compression
{
	internal interface BUW<C>
    {
        void PH(C p0, long L);
    }
}
