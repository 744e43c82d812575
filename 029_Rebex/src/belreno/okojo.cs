using Rebex.Net;

namespace belreno
{
    interface okojo
    {
        bool rfbls();

        tgbex lskko { get; }
    }
}
