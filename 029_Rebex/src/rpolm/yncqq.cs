/*
 * A combined interface that adds operations taking lxgwy, cndog and whygf, which in turn receive a
 * yncqq through vwbyg.sqwoh.
 */
using System.Threading.Tasks;

namespace rpolm
{
    /// <summary>
    /// dcjle, iueye and both disposal interfaces also come through qndow; repeating them is legal.
    /// </summary>
    internal interface yncqq : tizld, yperv, iueye, IDisposable, IAsyncDisposable, dcjle, qndow
    {
        Task unofy(lxgwy p0);
        Task cbafh(cndog p0);
        Task idpwt(whygf p0);
        Task<int> isnpg(orpgc p0, paukb<grfez> p1, paukb<grfez> p2);
        /// <summary>
        /// Same as isnpg plus a bool argument.
        /// </summary>
        Task<int> gsocb(orpgc p0, paukb<grfez> p1, paukb<grfez> p2, bool p3);
        Task<lkcvj> yikww();
        Task csfof(paukb<grfez> p0);
    }
}
