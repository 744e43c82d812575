/*
 * Exposes an SshHostKeyAlgorithm with byte-array methods: mbuoc returns bytes for a byte array, a
 * string and a flag, while ugerz and yisqx return byte arrays.
 */
namespace juqbu
{
    interface imsaf
    {
        byte[] mbuoc(byte[] p0, string p1, bool p2);
        byte[] ugerz();

        Rebex.Net.SshHostKeyAlgorithm rqbyq { get; }
        string urbbr { get; }
        int dcaps { get; }
        yyqop wrxij { get; }
        movhy dogvl { get; }

        byte[] yisqx(string p0);
        bool zlbnh { get; }
    }
}
