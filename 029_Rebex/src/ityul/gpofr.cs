/*
 * Has the same base list as lnltn. It adds an int, a cxkll, a yrpio, a zqpvy<aogws> and a
 * TlsVersion query that takes upmpk options.
 */
namespace ityul
{
    internal interface gpofr : cxkll, pqpgf, ytnuq, System.IDisposable, acjei, iluya, kjlll
    {
        int mufxu { get; }

        cxkll vuphg { get; }

        yrpio pxfws { get; }

        zqpvy<aogws> pzjxl { get; }

        zqpvy<vsxja<Rebex.Net.TlsVersion>> edxkv(upmpk options);

        yrpio siyie();
    }
}
