/*
 * Takes yefnj data and returns zqpvy<int>, with a TimeSpan-timeout overload; gpofr and lnltn
 * extend it.
 */
using Rebex.Net;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;

namespace ityul
{
    internal interface kjlll : iluya, ytnuq, System.IDisposable, acjei
    {
        zqpvy<int> yryab(yefnj data);
        zqpvy<int> hwijk(yefnj data, System.TimeSpan timeout);
    }
}
