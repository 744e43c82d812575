/*
 * Three-value enum passed as peerType in rhbmi and as whoseSecret in zzjqd.
 */
namespace fenronix
{
    internal enum kyrnp
    {
        wkhoy = 0,
        qhcfq = 1,
        pvywl = 2,
    }
}
