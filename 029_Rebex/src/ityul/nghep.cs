/*
 * Exposes a zvwlp and a string, two yrpio operations (one cancellable) and a settable ILogWriter.
 */
namespace ityul
{
    using Rebex;
    using Rebex.Net;

    internal interface nghep
    {
        zvwlp bdwti { get; }

        string kzxci { get; }

        yrpio rcmzd(zrbod cancellation);

        yrpio gmksi();

        ILogWriter tlusf { get; set; }
    }
}
