namespace Rebex.IO.Logging;

/// <summary>
/// Where a verb writes its startup log: a base file name that the logging setup places in the log folder.
/// </summary>
public sealed class StartupLogFileSetup
{
    private StartupLogFileSetup(string baseFileName)
    {
        BaseFileName = baseFileName;
    }

    public string BaseFileName { get; }

    public static StartupLogFileSetup FromBaseFileName(string baseFileName) => new(baseFileName);
}
