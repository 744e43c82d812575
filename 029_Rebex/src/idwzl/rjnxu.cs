namespace idwzl
{
    /// <summary>
    /// A KeyShare message serializer.
    /// </summary>
    internal class rjnxu : zmqnl<msbxb>
    {
        protected override void enbbx(
            hhquf stream,
            msbxb obj)
        {
            // named group
            stream.mzeua((ushort)obj.diife);

            // The length is written as a ushort, so key data longer than 65535 bytes would be
            // truncated in the prefix.
            stream.mzeua((ushort)obj.itipc.gecka);
            pladd.odcxv(stream, obj.itipc);
        }
    }
}
