/*
 * Delegate taking a target EndPoint and returning taqgv<mgctu>.
 */
using System.Net;

namespace fenronix
{
    internal delegate taqgv<mgctu> ucmxa(EndPoint targetEndPoint);
}
