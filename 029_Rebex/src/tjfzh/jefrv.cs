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
    /// <summary>
    /// Two byte-array operations; rkpms takes input, bemwm takes none.
    /// </summary>
    internal interface jefrv
    {
        global::System.Byte[] bemwm();
        /// <summary>
        /// Returns a new byte array derived from p0.
        /// </summary>
        global::System.Byte[] rkpms(global::System.Byte[] p0);
    }
}
