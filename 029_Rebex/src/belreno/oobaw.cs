namespace belreno
{
    /// <summary>
    /// Public; values compile into callers, so keep 0, 1 and 2.
    /// </summary>
    public enum oobaw
    {
        eftnp = 0,

        ilehj = 1,

        hewiw = 2
    }
}
