namespace rpolm
{
    internal interface yilpk
    {
        ulong sdsie { get; }
    }
}
