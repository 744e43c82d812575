/*
 * Computes release metadata once, in the static constructor: a release date, a parsed version, and
 * that version's string form.
 */
namespace Rebex.DorviFen.Shared;

internal static class ReleaseInfo
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly System.DateTime releaseDate;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly Rebex.DorviFen.Shared.VersionExt versionNumber;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly System.String versionString;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static int initState;

    static ReleaseInfo()
    {
        System.DateTime date;
        // A date literal of "0" selects today's date; any other value must parse exactly as
        // year-month-day in the invariant culture, or type initialization throws.
        if (string.Equals("2026-09-14", "0"))
        {
            date = System.DateTime.Today;
        }
        else
        {
            date = System.DateTime.ParseExact("2026-09-14", "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
        }
        releaseDate = date;
        versionNumber = Rebex.DorviFen.Shared.VersionExt.parse("2.21.1");
        // Built from the parsed version rather than the literal, so it follows VersionExt's
        // formatting.
        versionString = Rebex.DorviFen.Shared.ReleaseInfo.versionNumber.ToString();
    }
}
