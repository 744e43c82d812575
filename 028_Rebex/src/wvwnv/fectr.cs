/*
 * Contract with a single method, xyptv, producing an sfrxn from three inputs.
 */
namespace wvwnv
{
    internal interface fectr
    {
        sfrxn xyptv(pczks p0, string p1, wyjvh p2);
    }
}
