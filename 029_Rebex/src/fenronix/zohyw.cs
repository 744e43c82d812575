/*
 * Yields voops<bgmst> from a user secret, fiqav candidates, odqpd suites and a qnhpd counter.
 */
using Rebex.Security.Cryptography;

namespace fenronix
{
    internal interface zohyw
    {
        voops<bgmst> ydpiu(xmfen<byte> userSecret, pdhfa<fiqav> candidates, pdhfa<odqpd> suites, qnhpd counter);
    }
}
