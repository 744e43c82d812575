/*
 * Builds the fixed wenrl descriptor for the FileServer component, with its build numbers and
 * target platform.
 */
using Rebex;

namespace xaaom;

static class jwhzr
{
    public static wenrl grpia()
    {
        return new wenrl(zsjzo.FileServer, "FileServer", 9820, "8.0.9820", ".NET 7", nfcgd.NetCore);
    }
}
