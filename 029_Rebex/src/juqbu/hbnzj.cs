namespace juqbu
{
    /// <summary>
    /// Represents type of client proxy.
    /// </summary>
    public enum hbnzj
    {
        ckrnx = 0,

        jxzgr = 1,

        bzafx = 2,

        bsvoh = 3,

        llsjs = 4,
    }
}
