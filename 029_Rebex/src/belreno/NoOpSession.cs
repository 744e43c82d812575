/*
 * Subclass of nwjju that hands both streams to the base constructor and overrides five members so
 * that none of them uses its arguments.
 */
using System.Threading.Tasks;
using Rebex.Net;

namespace belreno;

internal class NoOpSession : nwjju
{
    public NoOpSession(SshChannelReadStream readStream, zztlt writeStream)
        : base(readStream, writeStream)
    {
    }

    /// <summary>
    /// The user name and both integers are ignored, since the body is empty.
    /// </summary>
    protected override void myosg(string userName, int firstValue, int secondValue)
    {
    }

    /// <summary>
    /// Returns itrmj.ohlvv without reading request or password, like the three overrides below.
    /// </summary>
    protected override ValueTask szhgv(ojuel request, string password)
    {
        return itrmj.ohlvv;
    }

    protected override ValueTask tnfoo()
    {
        return itrmj.ohlvv;
    }

    protected override ValueTask atqjr(nwjju.ugijf message)
    {
        return itrmj.ohlvv;
    }

    protected override ValueTask decty()
    {
        return itrmj.ohlvv;
    }
}
