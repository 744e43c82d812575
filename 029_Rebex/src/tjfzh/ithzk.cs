/*
 * Five Int32 values from 0 to 4 in order; hgbur is 0, which is the default of an unset field.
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
    internal enum ithzk : global::System.Int32
    {
        hgbur = 0, frreu = 1, swomr = 2, nuxao = 3, chixj = 4
    }
}
