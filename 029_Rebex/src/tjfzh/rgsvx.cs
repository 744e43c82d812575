/*
 * Byte values 0 and 20 to 23; the four nonzero values equal those of ieign, which has no 0.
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
    internal enum rgsvx : global::System.Byte
    {
        kommg = 0, hdfxu = 20, xsmoc = 21, xkfvf = 22, zspwe = 23
    }
}
