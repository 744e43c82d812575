/*
 * Writes a ServerHello body in field order: version, random, session id, cipher suites behind
 * their size in bytes, compression method, then extensions. When a key switch value is present, it
 * lowers the stream's rtcxf at the end.
 */
namespace idwzl
{
    /// <summary>
    /// A ServerHello message serializer.
    /// </summary>
    internal class oczji : zmqnl<gfoqx>
    {
        protected override void enbbx(
            hhquf stream,
            gfoqx obj)
        {
            // legacy_version
            stream.mzeua((ushort)obj.bnipr);

            // random
            pladd.odcxv(stream, obj.pxumt);

            // legacy_session_id_echo
            stream.yqvca((byte)obj.beuie.gecka);
            pladd.odcxv(stream, obj.beuie);

            // cipher_suites length
            stream.mzeua((ushort)(obj.ofoqr.gecka * 2));

            // cipher_suites
            using (supgy<ushort>.pxuxx enumerator = obj.ofoqr.wxdve())
            {
                while (enumerator.MoveNext())
                {
                    ushort csuite = enumerator.Current;
                    stream.mzeua(csuite);
                }
            }

            // legacy_compression_method
            stream.yqvca((byte)1);
            // The compression method is always written behind a fixed length byte of 1.
            pladd.odcxv(stream, obj.yzmtt);

            this.vtado(stream, obj);

            {
                kfstl<yyvzr> keySwitch = obj.kjtgx;
                // This runs after every field has been written, so the reduction applies to the
                // finished output.
                if (keySwitch.znyfr)
                    stream.rtcxf -= obj.kjtgx.mfxef().xlfsx();
            }
        }
    }
}
