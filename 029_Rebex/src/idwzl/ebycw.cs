/*
 * Writes the body of a certificate message: the request context behind a one-byte length, a list
 * length, then each entry's data behind its own length and its extensions through vtado. This is
 * the layout that iheae reads back.
 */
namespace idwzl
{
    /// <summary>
    /// A Certificate message serializer.
    /// </summary>
    internal class ebycw : zmqnl<fvknb>
    {
        protected override void enbbx(
            hhquf stream,
            fvknb obj)
        {
            // request_context
            stream.yqvca((byte)obj.vjtwp.gecka);
            pladd.odcxv(stream, obj.vjtwp);

            // certificate_list
            pladd.fvnie(stream, (nzgya)hraon.mahww(obj.coukm));

            using (supgy<dqxzw>.pxuxx enumerator = obj.coukm.wxdve())
            {
                while (enumerator.MoveNext())
                {
                    dqxzw entry = enumerator.Current;
                    supgy<byte> data = entry.uqssq();
                    pladd.fvnie(stream, (nzgya)data.gecka);
                    pladd.odcxv(stream, data);

                    // vtado writes the two-byte total extensions length ahead of the entry's
                    // extensions.
                    this.vtado(stream, entry.gqsuo);
                }
            }
        }
    }
}
