namespace belreno
{
    /// <summary>
    /// byte-backed with only fukzp = 0, so default(ompen) equals fukzp; any other value names no
    /// member.
    /// </summary>
    enum ompen : byte
    {
        fukzp = 0
    }
}
