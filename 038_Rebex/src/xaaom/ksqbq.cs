/*
 * Contract with two actions and two boolean tests on FileSystemItem values or a string.
 */
using Rebex.IO;

namespace xaaom;

internal interface ksqbq
{
    void rzifv(FileSystemItem p0);

    void wrbzi(FileSystemItem p0);

    bool mzlzg(FileSystemItem p0);

    bool yiekt(string p0);
}
