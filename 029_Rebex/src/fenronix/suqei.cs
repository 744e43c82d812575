/*
 * Offers taqgv<int> operations over byte arrays with offset and count or over xmfen buffers,
 * optionally at an index or with an exyyp cancellation token, plus three exdps operations, one of
 * which takes an optional timeout.
 */
namespace fenronix
{
    internal interface suqei
    {
        bool ldunc { get; }

        int sgexv { get; }

        taqgv<int> ciccl(byte[] buffer, int offset, int count);

        taqgv<int> vpjeu(int index, byte[] buffer, int offset, int count);

        taqgv<int> cdxzu(int index, xmfen<byte> buffer);

        taqgv<int> wkwhp(int index, xmfen<byte> buffer, exyyp cancellationToken);

        taqgv<int> mdiyl(xmfen<byte> buffer);

        taqgv<int> rvvhr(xmfen<byte> buffer, exyyp cancellationToken);

        exdps dobtg();

        exdps hugmr(int? timeout);

        exdps kgaow();

        string axbao { get; }
    }
}
