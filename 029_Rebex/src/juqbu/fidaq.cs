/*
 * Combines seven interfaces, among them both IDisposable and IAsyncDisposable, into one
 * asynchronous contract. gdeel takes the same arguments as idckk plus receivePayloadOnly, and
 * uzeah asynchronously yields an aqjwo.
 */
using System;
using System.Threading.Tasks;

namespace juqbu
{
    interface fidaq :
        hbcmy,
        fztkr,
        qqrfm,
        IDisposable,
        IAsyncDisposable,
        nvdpi,
        splmz
    {
        Task kxicy(tjlvx vbyfi);

        Task mpafm(uoaxg vbyfi);

        Task vqplc(esgbz xghmw);

        Task<int> idckk(wmnqg rlqqi, gathe<huwgi> vwnnz, gathe<huwgi> zgrek);
        Task<int> gdeel(wmnqg rlqqi, gathe<huwgi> vwnnz, gathe<huwgi> zgrek, bool receivePayloadOnly);

        Task<aqjwo> uzeah();
        Task lfhbd(gathe<huwgi> jiakb);
    }
}
