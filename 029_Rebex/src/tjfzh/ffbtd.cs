/*
 * Describes a holder of Rebex SslSettings that also has a read-only flag and a handler for
 * certificate validation event arguments.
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
    internal interface ffbtd
    {

        global::System.Boolean iwpaz {
            get;
        }

        /// <summary>
        /// Receives the event arguments object itself, so any change made to it is visible to
        /// whoever passed it in.
        /// </summary>
        void xecwn(global::Rebex.Net.SslCertificateValidationEventArgs e);

        global::Rebex.Net.SslSettings pmqzw {
            get;
        }

    }
}
