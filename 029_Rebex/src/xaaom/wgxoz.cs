/*
 * dtlhp takes a tuovx message and returns a pwmph of bytes.
 */
namespace xaaom
{
    internal interface wgxoz
    {
        pwmph<byte> dtlhp(tuovx message);
    }
}
