namespace mhtpo;

/// <summary>
/// Written from its one caller, AppPaths, which makes one for AppPaths.Defaults; no file declared it,
/// and no caller reads a member of it.
/// </summary>
public sealed class tyldf
{
}
