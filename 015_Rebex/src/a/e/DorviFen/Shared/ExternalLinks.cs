using System.Web;
using SharedLinks = Rebex.DorviFen.Shared.ExternalLinks;
using Links = Rebex.DorviFen.Shared.ExternalLinks.Links;

namespace a.e.DorviFen.Shared;

internal static class ExternalLinks
{
    internal static readonly string HomeUrl = SharedLinks.op_AtAt("https://www.vendor.example", "pritemex-sftp-server");
    internal static readonly string ProductDocsUrl = SharedLinks.op_AtAt("https://www.vendor.example", "doc/pritemex-sftp-server");
    internal static readonly string ConfigurationDocsUrl = SharedLinks.op_AtAt(SharedLinks.docs, "configuration");
    internal static readonly string WebAdministrationDocsUrl = SharedLinks.op_AtAt(SharedLinks.docs, "web-administration");
    internal static readonly string WebConfigDocsUrl = SharedLinks.op_AtAt(SharedLinks.docsWA, "webconfig");
    internal static readonly string ManagementDocsUrl = SharedLinks.op_AtAt(SharedLinks.docs, SharedLinks.op_AtAt("management", "dorvifen"));

    internal static readonly string InstallerUtmQuery =
        "?utm_source=DorviFenServer_Installer" +
        "&utm_medium=installer" +
        "&utm_campaign=DorviFenServerInstaller_links" +
        $"&utm_content={HttpUtility.UrlEncode(Rebex.DorviFen.Shared.ReleaseInfo.versionString)}";

    internal static readonly Links InstallerLinks = new(SharedLinks.installerUtmSuffix);
    internal static readonly Links PlainLinks = new("");
    /// <summary>
    /// These parameters mark links opened from the admin application, keeping them apart from
    /// installer traffic.
    /// </summary>
    internal static readonly Links ApplicationLinks = new("?utm_medium=application&utm_source=pritemex-sftp-admin");
}
