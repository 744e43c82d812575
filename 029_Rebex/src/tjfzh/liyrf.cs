/*
 * Describes a mutable holder with a settable Int32, a settable String, a DecompressionMethods
 * setting, a read-only CancellationTokenSource and a tqpqy, plus three void operations.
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
    internal interface liyrf
    {
        global::System.Int32 twuck { set; get; }

        /// <summary>
        /// The source itself is exposed, not just its token, so anyone holding this interface can
        /// call Cancel on it.
        /// </summary>
        global::System.Threading.CancellationTokenSource hgtac {
            get;
        }

        global::System.String mutck {
            set; get;
        }

        global::System.Net.DecompressionMethods cljqo {
            get; set;
        }

        tqpqy zndju { get; }

        void vbsue();
        void csdof(global::System.Boolean p0);
        void xotzk(global::System.String p0, global::System.Exception p1);
    }
}
