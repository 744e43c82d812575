namespace Licensing;

/// <summary>
/// Licensing helper providing access to file transfer license data.
/// </summary>
internal static class FileTransferLicense
{
    /// <summary>
    /// Gets license data for the file transfer component.
    /// </summary>
    public static LicenseData GetLicenseData() => new LicenseData(ProductFamily.FileTransfer, "FileTransfer", 9209, "7.0.9209", ".NET 8", LicenseKind.Baseline);
}
