/*
 * Module that creates a vanzs handler for a server, passing on the chosen SSL mode, and reports
 * the default port for that mode.
 */
using Rebex.Net;

namespace qjcun
{
    internal class omkxo : olbvm
    {
        private readonly Rebex.Net.SslMode sslMode;

        public omkxo(Rebex.Net.SslMode mode)
            : base(bt.cj(23913))
        {
            sslMode = mode;
        }

        protected internal override kcvjs ccizq(pfsmt server)
        {
            return new vanzs(server, this, sslMode);
        }

        public override int ozoiu()
        {
            // Only Implicit mode gets 990; every other mode uses 21.
            if (sslMode != Rebex.Net.SslMode.Implicit)
            {
                return 21;
            }
            else
            {
                return 990;
            }
        }
    }
}
