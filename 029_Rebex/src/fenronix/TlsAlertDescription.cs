/*
 * Byte-backed set of alert description codes whose values are sparse, so an arbitrary byte cast to
 * this type can match no member.
 */
using System.Runtime.CompilerServices;

namespace fenronix
{
    internal enum TlsAlertDescription : byte
    {
        /// <summary>
        /// Being zero, this member is also default(TlsAlertDescription), so an unset field reads as
        /// it.
        /// </summary>
        ekvxt = 0,
        qlmre = 10,
        ewhbx = 20,
        ljmdt = 22,
        iuooh = 40,
        ofvko = 42,
        jzpxb = 43,
        nwvjw = 44,
        aipaf = 45,
        gytzh = 46,
        lbnpy = 47,
        ceghz = 48,
        ykvfu = 49,
        gyeos = 50,
        dfxjc = 51,
        trupz = 70,
        zmlvv = 71,
        bggaw = 80,
        llpcm = 86,
        nsprd = 90,
        lpiwl = 109,
        fqgjp = 110,
        tccgq = 112,
        lfrfh = 113,
        viusq = 115,
        bwhpd = 116,
        bqpis = 120,
    }
}
