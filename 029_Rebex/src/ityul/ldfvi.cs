/*
 * A dxuxw handler with an lqlmg value, an fzakx<int>, and yrpio, void and bdqfm operations;
 * lnltn.renbq takes it.
 */
namespace ityul
{
    using Rebex.Net;

    internal interface ldfvi : dxuxw
    {
        lqlmg nzeft { get; }

        fzakx<int> fthna { get; }

        yrpio zthpk();

        void pyiti();

        bdqfm qtqne();
    }
}
