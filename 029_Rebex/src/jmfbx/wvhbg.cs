/*
 * Read-only contract that exposes a gpays<byte> source, two bool flags and a long value.
 */
namespace jmfbx
{
    internal interface wvhbg
    {
        gpays<byte> xqqhb();
        bool vcjud { get; }
        long mrtxr { get; }
        bool pyhmc { get; }
    }
}
