namespace rpolm
{
    internal interface qkrue
    {
        bool ufwyq();

        Rebex.Net.ISocket Socket { get; }
    }
}
