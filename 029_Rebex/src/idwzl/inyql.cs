namespace idwzl
{
    /// <summary>
    /// A NewSessionTicket message serializer.
    /// </summary>
    internal class inyql : zmqnl<vjncd>
    {
        protected override void enbbx(
            hhquf stream,
            vjncd obj)
        {
            this.vtado(stream, obj);
        }
    }
}
