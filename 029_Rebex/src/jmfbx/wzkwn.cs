/*
 * Broad async contract that extends vgkms, so it inherits vvpcd and fylow, and adds calls taking
 * kgfun, xosia, abjgm and afrvy<vgwkp> values; nftyx matches cylhs plus a bool.
 */
using System.Threading.Tasks;

namespace jmfbx
{
    internal interface wzkwn : jzlzy, ircaj, zziun, System.IDisposable, System.IAsyncDisposable, venik, vgkms
    {
        Task mtsin(kgfun p0);
        Task opvuj(xosia p0);
        Task iwrin(abjgm p0);
        Task<int> cylhs(yarkb p0, afrvy<vgwkp> p1, afrvy<vgwkp> p2);
        Task<int> nftyx(yarkb p0, afrvy<vgwkp> p1, afrvy<vgwkp> p2, bool p3);
        Task<ochxu> rbcuv();
        Task lxlej(afrvy<vgwkp> p0);
    }
}
