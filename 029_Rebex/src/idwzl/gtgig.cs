namespace idwzl
{
    /// <summary>
    /// A CertificateRequest message serializer.
    /// </summary>
    internal class gtgig : zmqnl<uwdws>
    {
        protected override void enbbx(
            hhquf stream,
            uwdws obj)
        {
            // Certificate Request
            stream.yqvca((byte)obj.zitzh.gecka);
            // The length was written as a single byte, so a context longer than 255 bytes would be
            // truncated in the prefix.
            pladd.odcxv(stream, obj.zitzh);

            this.vtado(stream, obj);
        }
    }
}
