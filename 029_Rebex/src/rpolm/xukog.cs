namespace rpolm
{
    internal interface xukog
    {
        ulong cpjhd { get; }
    }
}
