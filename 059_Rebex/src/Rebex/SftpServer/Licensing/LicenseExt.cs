/*
 * Holds validity and trial flags that only this assembly can set.
 */
namespace Rebex.SftpServer.Licensing;

public class LicenseExt {
    public bool IsValid { get; internal set; }

    public bool IsTrial { get; internal set; }
}
