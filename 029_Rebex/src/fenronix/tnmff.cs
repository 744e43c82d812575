namespace fenronix
{
    internal interface tnmff
    {
        ulong rprbp { get; }
    }
}
