/*
 * Seven Int32 values numbered 0 to 6 without gaps; fbwas is 0, which is what an unassigned field
 * holds.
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
    internal enum jbihm : global::System.Int32
    {
        fbwas = 0, fkgwp = 1, foslb = 2, lijzj = 3, smcmm = 4, pmkrh = 5, fcezo = 6
    }
}
