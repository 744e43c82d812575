/*
 * Converts between a YAML mapping and a WebConfiguration holding the web administration settings.
 * Reading walks the root mapping key by key and hands each nested section to a private Read helper
 * built on the typed getters in YamlNodeExtensions. A missing required key or a malformed value
 * therefore surfaces as a YamlException carrying source positions. Writing builds a fresh mapping
 * through the matching Write helpers, and a null property simply leaves its key out. The private
 * constructor limits use to the shared Instance.
 */
using System;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.WebConfig;
using Serilog.Events;
using System.Globalization;
using YamlDotNet.RepresentationModel;

namespace zalbenor;

/// <summary>
/// Maps the Web Administration subsection of the Rebex configuration to and from YAML.
/// </summary>
public sealed class WebConfigurationYamlMapper : xbifr<WebConfiguration> {
    public static WebConfigurationYamlMapper Instance { get; } = new();

    private WebConfigurationYamlMapper() {
    }

    /// <summary>
    /// A key absent from the root leaves the new object's own value in place. A key present with a
    /// YAML null (empty, ~ or null) sets the property to null, or to false for the warning flag.
    /// TryGetNode's true-with-null result is what separates these two cases.
    /// </summary>
    protected override WebConfiguration yolyl(YamlMappingNode root) {
        var configuration = new WebConfiguration();

        if (root.TryGetNode("bindings", out var bindings)) {
            // Each sequence item must itself be a mapping, otherwise AsMapping throws at that
            // item's position.
            configuration.Bindings = bindings is null ? null : bindings.ReadArray(x => ReadBinding(x.AsMapping()));
        }

        if (root.TryGetNode("experimental", out var experimental)) {
            configuration.Experimental = experimental is null ? null : ReadExperimental(experimental.AsMapping());
        }

        if (root.TryGetNode("suppressHttpEndpointWarning", out var suppress)) {
            configuration.SuppressHttpEndpointWarning = suppress is null ? false : suppress.ReadBoolean();
        }

        if (root.TryGetNode("logging", out var logging)) {
            configuration.Logging = logging is null ? null : ReadLogging(logging.AsMapping());
        }

        return configuration;
    }

    /// <summary>
    /// The mapping starts empty, so the key removals triggered by null values change nothing and a
    /// null just produces no key. Keys come out in the order written here.
    /// </summary>
    protected override YamlMappingNode mtlti(WebConfiguration value) {
        var mapping = new YamlMappingNode();
        mapping.SetList("bindings", value.Bindings, x => WriteBinding(x));
        mapping.SetMapping("experimental", value.Experimental, x => WriteExperimental(x));
        mapping.SetBoolean("suppressHttpEndpointWarning", value.SuppressHttpEndpointWarning);
        mapping.SetMapping("logging", value.Logging, x => WriteLogging(x));
        return mapping;
    }

    /// <summary>
    /// hostname is required and throws if missing or null. A missing port falls back to the default
    /// value of the property's type, and either certificate section may be absent.
    /// </summary>
    private static Binding ReadBinding(YamlMappingNode p0) => new() {
        Hostname = p0.GetString("hostname"),
        Port = p0.GetOptionalInt32("port") ?? default,
        CertificateFromFile = p0.GetOptionalMapping("certificateFromFile", ReadCertificateFile),
        CertificateFromStore = p0.GetOptionalMapping("certificateFromStore", ReadCertificateStore),
    };

    /// <summary>
    /// Both keys are required here, so a file certificate section without a password is rejected
    /// when read.
    /// </summary>
    private static CertificateFileConfiguration ReadCertificateFile(YamlMappingNode p0) => new() {
        FilePath = p0.GetString("filePath"),
        Password = p0.GetString("password"),
    };

    private static CertificateStoreConfiguration ReadCertificateStore(YamlMappingNode p0) => new() {
        StoreName = p0.GetString("storeName"),
        Thumbprint = p0.GetString("thumbprint"),
    };

    /// <summary>
    /// sessionTimeout is parsed with TimeSpan.Parse in the invariant culture, e.g. "00:20:00" gives
    /// 20 minutes. A badly formatted value throws FormatException rather than a positioned
    /// YamlException. Without the key, the section keeps its default timeout.
    /// </summary>
    private static ExperimentalSection ReadExperimental(YamlMappingNode p0) {
        var section = new ExperimentalSection();
        var sessionTimeout = p0.GetOptionalString("sessionTimeout");
        if (sessionTimeout is not null) {
            section.SessionTimeout = TimeSpan.Parse(sessionTimeout, CultureInfo.InvariantCulture);
        } 
        return section;
    }

    /// <summary>
    /// Every key is optional and becomes null when absent, and level names are matched ignoring
    /// case.
    /// </summary>
    private static WebLoggingSection ReadLogging(YamlMappingNode p0) => new() {
        AspNetMinLevel = p0.GetOptionalEnum<LogEventLevel>("aspNetMinLevel"),
        Location = p0.GetOptionalString("location"),
        MaxFileCount = p0.GetOptionalInt32("maxFileCount"),
        MinLevel = p0.GetOptionalEnum<LogEventLevel>("minLevel"),
    };

    /// <summary>
    /// port is always written, even when it holds the fallback value from ReadBinding, while null
    /// certificate sections are left out.
    /// </summary>
    private static YamlMappingNode WriteBinding(Binding p0) {
        var mapping = new YamlMappingNode();
        mapping.SetString("hostname", p0.Hostname);
        mapping.SetInt32("port", p0.Port);
        mapping.SetMapping("certificateFromFile", p0.CertificateFromFile, x => WriteCertificateFile(x));
        mapping.SetMapping("certificateFromStore", p0.CertificateFromStore, x => WriteCertificateStore(x));
        return mapping;
    }

    private static YamlMappingNode WriteCertificateFile(CertificateFileConfiguration p0) {
        var mapping = new YamlMappingNode();
        mapping.SetString("filePath", p0.FilePath);
        mapping.SetString("password", p0.Password);
        return mapping;
    }

    private static YamlMappingNode WriteCertificateStore(CertificateStoreConfiguration p0) {
        var mapping = new YamlMappingNode();
        mapping.SetString("storeName", p0.StoreName);
        mapping.SetString("thumbprint", p0.Thumbprint);
        return mapping;
    }

    private static YamlMappingNode WriteExperimental(ExperimentalSection p0) {
        var mapping = new YamlMappingNode();
        // The invariant "c" format, e.g. "00:20:00" for 20 minutes, is a form TimeSpan.Parse in
        // ReadExperimental reads back.
        mapping.SetString("sessionTimeout", p0.SessionTimeout.ToString("c", CultureInfo.InvariantCulture));
        return mapping;
    }

    /// <summary>
    /// A null level, location or file count is omitted rather than written as a YAML null.
    /// </summary>
    private static YamlMappingNode WriteLogging(WebLoggingSection p0) {
        var mapping = new YamlMappingNode();
        mapping.SetOptionalEnum("aspNetMinLevel", p0.AspNetMinLevel);
        mapping.SetString("location", p0.Location);
        mapping.SetInt32("maxFileCount", p0.MaxFileCount);
        mapping.SetOptionalEnum("minLevel", p0.MinLevel);
        return mapping;
    }
}
