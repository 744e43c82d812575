namespace fenronix
{
    internal interface wnftk
    {
        ulong kammy { get; }
    }
}
