using System;
using System.Web;
using Microsoft.FSharp.Core;

namespace Rebex.DorviFen.Shared;

/// Important links in the app.
public static class AppLinks {
  /// Appends path with a slash between if needed.
  internal static string JoinPath(string x, string y) {
    if (x.EndsWith("/")) {
      return x + y;
    }
    return x + "/" + y;
  }

  private const string RebexWebsite = "https://www.rebex.net";

  internal static string ProductPage { get; } = JoinPath(RebexWebsite, "pritemex-sftp-server");

  internal static string DocPage { get; } = JoinPath(RebexWebsite, "doc/pritemex-sftp-server");

  /// <summary>
  /// Static initializers run in textual order, so DocPage must stay declared above the pages built
  /// from it, or x.EndsWith would throw on null.
  /// </summary>
  internal static string ConfigurationPage { get; } = JoinPath(DocPage, "configuration");

  internal static string WebAdministrationPage { get; } = JoinPath(DocPage, "web-administration");

  internal static string WebConfigPage { get; } = JoinPath(WebAdministrationPage, "webconfig");

  internal static string ManagementPage { get; } = JoinPath(DocPage, JoinPath("management", "dorvifen"));

  /// Query string for all links used by the installer.
  internal static string InstallerLinksQuery { get; } = string.Concat(
    "?utm_source=DorviFenServer_Installer",
    "&utm_medium=installer",
    "&utm_campaign=DorviFenServerInstaller_links",
    "&utm_content=",
    HttpUtility.UrlEncode(Version.CurrentForLinks));

  /// Query string for installer built on release with invalid license.
  internal static string InvalidLicenseQuery(string content) {
    // The caller's content and the build version are encoded separately, so reserved characters in
    // either cannot break the query.
    return string.Concat(
      "?utm_source=DorviFenServer_Installer",
      "&utm_medium=installer",
      "&utm_campaign=DorviFenServerInstallerInvalidLicense",
      "&utm_content=",
      HttpUtility.UrlEncode(content),
      "&utm_term=",
      HttpUtility.UrlEncode(Version.CurrentForLinks));
  }

  /// Links used by the installer.
  public static Links Installer { get; } = new Links(InstallerLinksQuery);

  /// Links without a query string.
  public static Links Default { get; } = new Links("");

  /// Links used by the administration application.
  public static Links Admin { get; } = new Links("?utm_medium=application&utm_source=pritemex-sftp-admin");

  /// Set of links, each postfixed with the same query string.
  [Serializable]
  public class Links {
    internal string postfix;

    /// <summary>
    /// The postfix is appended verbatim after the path, so every postfix passed here is either
    /// empty or starts with "?".
    /// </summary>
    public Links(string postfix) {
      this.postfix = postfix;
    }

    /// Product page.
    public string ProductPage {
      get { return AppLinks.ProductPage + postfix; }
    }

    /// Buy page.
    public string Buy {
      get { return JoinPath(AppLinks.ProductPage, "buy" + postfix); }
    }

    /// Account page.
    public string Account {
      get { return JoinPath(RebexWebsite, "account" + postfix); }
    }

    /// Documentation home page.
    public string Documentation {
      get { return DocPage + postfix; }
    }

    /// Update of a user.
    public string UpdateUser {
      get { return JoinPath(DocPage, "management/dorvifen/user-update" + postfix); }
    }

    /// Certificate path configuration.
    public string CertificatePath {
      get { return JoinPath(ConfigurationPage, "certificate-path" + postfix); }
    }

    /// Logging tutorial page.
    public string Logging {
      // The postfix goes on the last segment only, giving .../features/logging?query.
      get { return JoinPath(DocPage, JoinPath("features", "logging" + postfix)); }
    }

    /// Configuration page.
    public string Configuration {
      get { return ConfigurationPage + postfix; }
    }

    /// Custom SSH commands.
    public string SshShellAliases {
      get { return JoinPath(DocPage, "ssh-shell-aliases" + postfix); }
    }

    /// Manage Pritemex SFTP Server users.
    public string UserManagement {
      get { return ManagementPage + postfix; }
    }

    /// Adding new user.
    public string AddUser {
      get { return JoinPath(ManagementPage, "user-add" + postfix); }
    }

    /// Logging section of the web configuration.
    public string WebConfigLogging {
      // A fragment has to follow the query string, so it goes after the postfix.
      get { return WebConfigPage + postfix + "#logging"; }
    }

    /// SSH terminal support.
    public string SshTerminalSupport {
      get { return JoinPath(DocPage, "ssh-terminal-support" + postfix); }
    }

    /// Get free license.
    public string FreeLicense {
      get { return JoinPath(AppLinks.ProductPage, "free-license" + postfix); }
    }

    /// Pritemex SFTP Server comparison page.
    public string Compare {
      get { return AppLinks.ProductPage + postfix + "#compare"; }
    }

    /// Privacy policy.
    public string PrivacyPolicy {
      get { return JoinPath(RebexWebsite, "doc/privacy-policy" + postfix); }
    }

    /// History of Pritemex SFTP Server releases.
    public string ReleaseNotes {
      get { return JoinPath(DocPage, "release-notes" + postfix); }
    }

    /// HTTPS setup of the Web Administration.
    public string WebAdministrationHttps {
      get { return JoinPath(WebAdministrationPage, "https" + postfix); }
    }

    /// Rebex Forum.
    public string Forum {
      get { return "https://forum.rebex.net/tag/pritemex-sftp-server" + postfix; }
    }

    /// Thank you page.
    public string ThankYou {
      get { return JoinPath(AppLinks.ProductPage, "thank-you" + postfix); }
    }

    /// Download URL of the installer.
    public string Download(string fileName) {
      // No postfix is appended. Encoding the file name keeps any slash in it from adding path
      // segments.
      return JoinPath(AppLinks.ProductPage, "download/" + HttpUtility.UrlEncode(fileName));
    }

    /// Product versions published since the given date.
    public string VersionHistory(FSharpOption<DateTime> publishedFirst, string firstRelease, string lastRelease) {
      // An absent date becomes the literal segment "null"; a present one is formatted like
      // 2026-02-10.
      var published = publishedFirst != null ? publishedFirst.Value.ToString("yyyy-MM-dd") : "null";
      return JoinPath(
        RebexWebsite,
        $"web-api/product-versions/v1/DorviFenServer/{HttpUtility.UrlEncode(published)}/{HttpUtility.UrlEncode(firstRelease)}/{HttpUtility.UrlEncode(lastRelease)}" + postfix);
    }
  }
}
