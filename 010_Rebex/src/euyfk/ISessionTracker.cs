/*
 * Declares Open, Close and Complete calls, plus Add, which accepts wpgrc entries.
 */
#nullable disable

namespace euyfk;

internal interface ISessionTracker
{
    void Open();

    void Close();

    void Add(wpgrc entry);

    void Complete();
}
