/*
 * Exposes a kbqmw, a string, a settable ILogWriter and two exdps operations.
 */
using Rebex;

namespace fenronix
{
    internal interface rdgqt
    {
        kbqmw wkurt { get; }

        string ufair { get; }

        exdps wlvtz(exyyp ct);

        exdps fpqje();

        ILogWriter vzqzk { get; set; }
    }
}
