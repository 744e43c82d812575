/*
 * Declares async byte I/O in two styles: Task with array, offset and count, or ValueTask over
 * iqizc<byte>.
 */
using System.Threading;
using System.Threading.Tasks;

namespace rpolm
{
    internal interface qfiyb
    {
        bool lgqoo { get; }
        int wmdnf { get; }
        Task<int> jtxfg(byte[] p0, int p1, int p2);
        /// <summary>
        /// Like jtxfg but with a leading int argument before the buffer triple.
        /// </summary>
        Task<int> lbcua(int p0, byte[] p1, int p2, int p3);
        ValueTask<int> jkmsr(int p0, iqizc<byte> p1);
        /// <summary>
        /// nydyu and qnser are overloads of jkmsr and hmtpg that add a CancellationToken.
        /// </summary>
        ValueTask<int> nydyu(int p0, iqizc<byte> p1, CancellationToken p2);
        /// <summary>
        /// Each ValueTask result should be awaited only once.
        /// </summary>
        ValueTask<int> hmtpg(iqizc<byte> p0);
        ValueTask<int> qnser(iqizc<byte> p0, CancellationToken p1);
        Task eappf();
        /// <summary>
        /// Takes a nullable int, so callers may pass null.
        /// </summary>
        Task idggx(int? p0);
        Task gwoyl();

        string wqlow { get; }
    }
}
