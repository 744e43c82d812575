/*
 * Five static properties each create one shared instance on first read and hand the same instance
 * to every later caller. Creation is lock-free: concurrent first readers may each build an object,
 * but only the first one stored is kept.
 */
using System.Threading;

namespace lxlsd;

internal static class oiskj
{
    /// <summary>
    /// Each backing field stays null until its property is first read, then holds the published
    /// instance for the process lifetime.
    /// </summary>
    private static attsg? gibajValue;
    private static attsg? rxolcValue;
    private static attsg? dyxkiValue;
    private static ckqvy? mwymyValue;
    private static attsg? uvgavValue;
    public static attsg gibaj
    {
        get
        {
            if (gibajValue == null)
            {
                ymsfr created = new ymsfr();
                Interlocked.CompareExchange(ref gibajValue, created, null);
            }
            return gibajValue;
        }
    }
    public static attsg rxolc
    {
        get
        {
            if (rxolcValue == null)
            {
                qxhzy created = new qxhzy();
                Interlocked.CompareExchange(ref rxolcValue, created, null);
            }
            return rxolcValue;
        }
    }
    public static attsg dyxki
    {
        get
        {
            if (dyxkiValue == null)
            {
                eqhtq created = new eqhtq();
                Interlocked.CompareExchange(ref dyxkiValue, created, null);
            }
            return dyxkiValue;
        }
    }
    /// <summary>
    /// The only property typed ckqvy rather than attsg.
    /// </summary>
    public static ckqvy mwymy
    {
        get
        {
            if (mwymyValue == null)
            {
                cvfcj created = new cvfcj();
                Interlocked.CompareExchange(ref mwymyValue, created, null);
            }
            return mwymyValue;
        }
    }
    public static attsg uvgav
    {
        get
        {
            if (uvgavValue == null)
            {
                kbfpt created = new kbfpt();
                Interlocked.CompareExchange(ref uvgavValue, created, null);
            }
            return uvgavValue;
        }
    }
}
