/*
 * Mutable holder of tzifo and TlsCipher lists, a zbhub collection and a current zbhub, a string, a
 * byte buffer, an int and an optional int, plus two bool checks.
 */
using Rebex.Net;

namespace fenronix
{
    internal interface vafke
    {
        pdhfa<tzifo> pzmep { get; set; }

        pdhfa<TlsCipher> iiesp { get; set; }

        wmcky<zbhub> fmkio { get; }

        zbhub oevqp { get; set; }

        bool mmttt { get; }

        string tlaux { get; set; }

        xmfen<byte> wqijn { get; set; }

        int pttgm { get; set; }

        int? ehhnj { get; set; }

        bool orvdx();

        bool fpzwe();
    }
}
