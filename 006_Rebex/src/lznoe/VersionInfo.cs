namespace lznoe;

/// <summary>
/// Version helpers for the FileTransfer component.
/// </summary>
internal static class VersionInfo
{
    /// <summary>
    /// Gets the product information of this build.
    /// </summary>
    public static cvsff GetProductInfo()
    {
        // The build number 9561 must match the last part of "7.0.9561"; update both together.
        return new cvsff(ktfsa.cgpnt, "FileTransfer", 9561, "7.0.9561", ".NET 10", qdkgo.rackf);
    }
}
