/*
 * Public write-style contract. Task overloads take a byte array, an offset and a count, with or
 * without a millisecond timeout. ValueTask overloads take an mtyfy<byte> with an optional timeout
 * and CancellationToken. Three parameterless-style tasks follow, one of them with a nullable
 * timeout, and ffwkp checks an snhzt minimum level.
 */
using System.Threading;
using System.Threading.Tasks;

namespace belreno
{
    public interface ojuel
    {
        bool jotyu { get; }

        int bygyg { get; }

        Task<int> bjcfp(byte[] buffer, int offset, int bytesToWrite);

        Task<int> tyboh(int timeoutMilisecs, byte[] buffer, int offset, int bytesToWrite);

        ValueTask<int> zewce(int millisecondsTimeout, mtyfy<byte> buffer);

        ValueTask<int> xadxy(int millisecondsTimeout, mtyfy<byte> buffer, CancellationToken cancellation);

        ValueTask<int> bwbhs(mtyfy<byte> buffer);

        ValueTask<int> sqdyw(mtyfy<byte> buffer, CancellationToken cancellation);

        Task vphha();

        Task hmmhr(int? millisecondsTimeout);

        Task gvjho();

        Task<bool> ffwkp(snhzt minLevel);

        string htjye { get; }
    }
}
