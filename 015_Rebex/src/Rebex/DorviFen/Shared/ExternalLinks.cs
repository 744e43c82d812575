/*
 * Builds the product's external web addresses once, when the type is initialized, by joining base
 * addresses and path segments through the shared links helper. It also defines link sets that add
 * different query strings for plain, installer and admin-application use.
 */
using System.Web;
using SharedLinks = Rebex.DorviFen.Shared.AppLinks;
using Links = Rebex.DorviFen.Shared.AppLinks.Links;

namespace Rebex.DorviFen.Shared;

internal static class ExternalLinks
{
    internal static readonly string HomeUrl = SharedLinks.JoinPath("https://www.vendor.example", "pritemex-sftp-server");
    internal static readonly string ProductDocsUrl = SharedLinks.JoinPath("https://www.vendor.example", "doc/pritemex-sftp-server");
    internal static readonly string ConfigurationDocsUrl = SharedLinks.JoinPath(SharedLinks.DocPage, "configuration");
    internal static readonly string WebAdministrationDocsUrl = SharedLinks.JoinPath(SharedLinks.DocPage, "web-administration");
    internal static readonly string WebConfigDocsUrl = SharedLinks.JoinPath(SharedLinks.WebAdministrationPage, "webconfig");
    /// <summary>
    /// The inner join combines the two management segments first, and the result is then appended
    /// beneath the documentation page.
    /// </summary>
    internal static readonly string ManagementDocsUrl = SharedLinks.JoinPath(SharedLinks.DocPage, SharedLinks.JoinPath("management", "dorvifen"));

    /// <summary>
    /// The release version is URL-encoded so that characters in it cannot end this parameter or
    /// start a new one in the query.
    /// </summary>
    internal static readonly string InstallerUtmQuery =
        "?utm_source=DorviFenServer_Installer" +
        "&utm_medium=installer" +
        "&utm_campaign=DorviFenServerInstaller_links" +
        $"&utm_content={HttpUtility.UrlEncode(Rebex.DorviFen.Shared.ReleaseInfo.versionString)}";

    internal static readonly Links InstallerLinks = new(SharedLinks.InstallerLinksQuery);
    /// <summary>
    /// An empty query gives links with no tracking parameters added.
    /// </summary>
    internal static readonly Links PlainLinks = new("");
    /// <summary>
    /// These parameters mark links opened from the admin application, keeping them apart from
    /// installer traffic.
    /// </summary>
    internal static readonly Links ApplicationLinks = new("?utm_medium=application&utm_source=pritemex-sftp-admin");
}
