/*
 * Enum of single bits 0 to 17 plus three wider values; it has no [Flags] attribute, so ToString of
 * a combination prints the number. bujop equals int.MaxValue, so it has bits 0 to 30 set.
 */
namespace huxpi
{
    internal enum hvwty
    {
        kumif = 1 << 0,

        gahqp = 1 << 1,

        tqhzu = 1 << 2,

        vopps = 1 << 3,

        wtsex = 1 << 4,

        ghpxd = 1 << 5,

        qszgx = 1 << 6,

        dgsxp = 1 << 7,

        oudlg = 1 << 8,

        cgnxq = 1 << 9,

        dpljc = 1 << 10,

        tpyre = 1 << 11,

        cfhoq = 1 << 12,

        nfbdf = 1 << 13,

        gcihe = 1 << 14,

        pcfny = 1 << 15,

        wkghz = 1 << 16,

        wdhwj = 1 << 17,

        pugal = 15728816,

        oyivy = 251658296,

        bujop = 2147483647
    }
}
