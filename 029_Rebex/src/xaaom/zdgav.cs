/*
 * Connection contract that joins several interfaces with both synchronous and asynchronous
 * disposal. Its async methods take icfxm, dknac and luitb messages, run lwjdc requests over igwch
 * input and output collections, and return a frntv.
 */
using System;
using System.Threading.Tasks;

namespace xaaom
{
    internal interface zdgav : wsmhh, ghmev, wvtvj, IDisposable, IAsyncDisposable, gdsmg, iajnz
    {
        Task dxqab(icfxm message);
        Task odwwt(dknac message);
        Task xnbsc(luitb message);
        Task<int> iqone(lwjdc request, dqdmk<igwch> input, dqdmk<igwch> output);
        /// <summary>
        /// Same as iqone, but with an extra boolean flag.
        /// </summary>
        Task<int> sfbqm(lwjdc request, dqdmk<igwch> input, dqdmk<igwch> output, bool flag);
        Task<frntv> kqvdt();
        Task mhrlx(dqdmk<igwch> data);
    }
}
