/*
 * Forwards a connection object's members to an inner bmzuf. When the inner instance is in the
 * azvbl state, connecting first builds a replacement with the same endpoint, host, security
 * options and settings. It then disposes the old instance and swaps in the new one. Because every
 * member reads inner at the moment it is called, values read before a swap still refer to the old
 * instance.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace axqwa
{
    internal class jecyw : uxslm
    {
        private bmzuf inner;

        public jecyw(EndPoint serverEndPoint, string serverHost, ofizt securityOptions)
        {
            inner = new bmzuf(serverEndPoint, serverHost, securityOptions);
        }
        
        public  ckjee cxyfa => inner.cxyfa;
        public  string wccuy => inner.wccuy;
        /// <summary>
        /// The same as utxqm, but it cannot be cancelled.
        /// </summary>
        public Task jfdpx() => utxqm(CancellationToken.None);

        public async Task utxqm(CancellationToken cancellationToken)
        {
            if (inner.cxyfa == ckjee.azvbl)
            {
                bmzuf replacement;

                // Copies are read through this wrapper's getters, which still point at the old
                // instance. The endpoint is the old instance's vwads, not necessarily the endpoint
                // passed to the constructor.
                replacement = new bmzuf(bhdeq, inner.ebkqp, gxvce);
                replacement.itddx       = itddx;
                replacement.fbrux     = vjzma;
                replacement.dsuvh   = aybbh;
                replacement.gjpob      = nnaow;
                replacement.cztra       = ljjqq;

                // The old instance is disposed only after all of its settings have been copied
                // out, and before the replacement starts connecting.
                await inner.DisposeAsync().ConfigureAwait(false);

                inner = replacement;
            }
            
            // Completes only after the inner connect and then the tmypg task, the same task
            // exposed as cndap, have both finished. A failure in either one propagates to the
            // caller.
            await inner.utxqm(cancellationToken).ConfigureAwait(false);
            await inner.tmypg.ConfigureAwait(false);
        }

        public Task tiiyl() => inner.tiiyl();
        public  Rebex.ILogWriter itddx
        {
            get => inner.itddx;
            set => inner.itddx = value;
        }

        /// <summary>
        /// Each read returns the current inner instance's task. After a replacement, a task read
        /// earlier belongs to the disposed instance.
        /// </summary>
        public  Task       llgyk    => inner.jjrfe;
        public  EndPoint   bhdeq    => inner.vwads;
        public  bool       ullaa       => inner.nrfhq;

        public  int     vjzma
        {
            get => inner.fbrux;
            set => inner.fbrux = value;
        }

        public  bool?     aybbh
        {
            get =>      inner.dsuvh;
            set => inner.dsuvh = value;
        }
        public  int?    nnaow
        {
            get =>      inner.gjpob;
            set => inner.gjpob = value;
        }
        public  ofizt                             gxvce    => inner.rmcsf;

        public  int?                                ljjqq
        {
            get => inner.cztra;
            set => inner.cztra = value;
        }
        public  Task                                cndap    => inner.tmypg;

        public  ValueTask                           oztxh()                         => inner.DisposeAsync();
    }
}
