/*
 * Channel contract: int and string properties, terminal setup, command start, byte-range writes
 * and three parameterless calls.
 */
using Rebex;
using Rebex.Net;

namespace wvwnv
{
    internal interface izjmk
    {
        int vtowk { get; }
        string dwgli { get; }
        void nryyh(string terminalType, int columns, int rows);
        void puooq(udegh channel, string commandLine);
        void lmdvr(byte[] data, int offset, int count);
        void cweci();
        void gfudk();
        void zsgkp();
    }
}
