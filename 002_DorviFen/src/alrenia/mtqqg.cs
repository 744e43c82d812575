using Rebex.Net;
using Serilog;

namespace alrenia
{
    /// <summary>
    /// Both hooks do nothing, so every session and request passes unchanged.
    /// </summary>
    public sealed class mtqqg : lofnd
    {
        public void mbuki(yppzv session)
        {
        }

        public void zivka(vaqrv request, utcqu user)
        {
        }
    }
}
