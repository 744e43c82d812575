namespace rpolm
{
    /// <summary>
    /// Byte backing with two members, 0 and 1.
    /// </summary>
    internal enum yrnji : byte
    {
        lujof = 0,
        jtbfi = 1
    }
}
