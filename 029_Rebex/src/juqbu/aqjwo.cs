/*
 * Exposes five read-only properties and four methods; dagvx takes seven arguments that include one
 * of each property type, plus a second int and a cjjfh<gsamu>.
 */
namespace juqbu
{
    interface aqjwo
    {
        int emyly { get; }
        string awwff { get; }
        olbmt mmlrm { get; }
        rdaue smghf { get; }
        bool kcgkb { get; }
        void txbxm();
        void dagvx(int p0, string p1, rdaue p2, bool p3, olbmt p4, int p5, cjjfh<gsamu> p6);
        int wsvgz();
        int bbwdl();
    }
}
