namespace idwzl
{
    /// <summary>
    /// A ServerHelloDone message serializer.
    /// </summary>
    internal class pmsez : zmqnl<ldwhr>
    {
        protected override void enbbx(
            hhquf stream,
            ldwhr obj)
        {
        }
    }
}
