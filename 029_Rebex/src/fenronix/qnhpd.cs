namespace fenronix
{
    internal interface qnhpd : tnmff
    {
        ulong jilsh();
    }
}
