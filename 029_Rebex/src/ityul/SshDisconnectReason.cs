/*
 * An int-backed enum of numbered members from 1 to 16. Values 5, 12 and 13 have no member, and 0
 * has no name.
 */
namespace ityul
{
    internal enum SshDisconnectReason : int
    {
        actpv = 1,
        nuxut = 2,
        iegog = 3,
        krust = 4,
        dkibo = 6,
        chsvl = 7,
        ldaxd = 8,
        pgrur = 9,
        htabh = 10,
        ejntf = 11,
        hltxo = 14,
        otows = 15,
        rdval = 16
    }
}
