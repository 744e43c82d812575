/*
 * Exposes an int, a CancellationTokenSource, a string and DecompressionMethods flags. qvpfi takes
 * a stop flag, and zkcli takes a message and an exception.
 */
namespace belreno
{
    interface rklsm
    {
        int ooido { get; set; }

        System.Threading.CancellationTokenSource ljtiu { get; }

        string wabxz { get; set; }

        System.Net.DecompressionMethods zrhkj { get; set; }

        zztlt hveql { get; }

        void qjurv();

        void qvpfi(bool stop);

        void zkcli(string msg, System.Exception ex);
    }
}
