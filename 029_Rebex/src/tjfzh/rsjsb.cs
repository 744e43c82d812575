/*
 * Flags in which oljve (0x30) already contains fdyzc (0x10) and pwcly (0x300) contains brmdx
 * (0x100), so HasFlag(fdyzc) is true whenever oljve is set.
 */
namespace tjfzh
{

    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections;
    using global::Rebex;
    using global::Rebex.IO;
    using global::Rebex.Networking;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.IO;
    [global::System.Flags]
    internal enum rsjsb : global::System.Int32
    {
        krcio = 0x00000001, ruqtk = 0x00000002, fdyzc = 0x00000010, oljve = 0x00000020 | 0x00000010, brmdx = 0x00000100, pwcly = 0x00000200 | 0x00000100
    }
}
