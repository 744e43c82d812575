/*
 * Extends tsmua with read-only properties: an lrivv, an rgsvx code, a bytzw, a flag, a byte zuogi
 * and a list of wxzps.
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
    internal interface idpyl : tsmua
    {
        lrivv idtwk { get; }

        rgsvx kklns { get; }

        bytzw vohky { get; }

        global::System.Boolean hpjvk { get; }

        zuogi<global::System.Byte> ogxtm { get; }

        /// <summary>
        /// Returns a List rather than a read-only view, so callers can change its contents in place
        /// through this getter.
        /// </summary>
        global::System.Collections.Generic.List<wxzps> zdbfp { get; }

    }
}
