namespace belreno
{
    /// <summary>
    /// Explicit 0 to 3; default(osbia) is yxour.
    /// </summary>
    enum osbia
    {
        yxour = 0,

        istva = 1,

        lwtot = 2,

        qvybq = 3
    }
}
