/*
 * Loads the server configuration YAML from configLocation, either once from bytes or continuously
 * through an mhizs watcher, and broadcasts each outcome as a gxsxu change through an Rx Subject.
 * Bytes pass through OnData to either the missing path or deserialization, then ftubl validation
 * and ToConfiguration, and end in Publish, which stores the latest change in CurrentChange before
 * notifying subscribers. In the byte-based constructor the first publish runs during construction,
 * before anyone can subscribe, so that result is visible only through CurrentChange. Saving and
 * default installation work through the watcher, and Dispose releases the subject, subscription
 * and watcher in that order.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Reactive.Subjects;
using System.Text;
using Rebex.SftpServer.Config.YamlConfig;

namespace ojxzz;

public class ConfigurationSource : votzu, IDisposable, IObservable<gxsxu>
{
    /// <summary>
    /// Publish throws ObjectDisposedException once this field is null.
    /// </summary>
    private Subject<gxsxu>? changes = new();

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private gxsxu? current = null;

    private readonly string configLocation;

    /// <summary>
    /// When true, each load failure is rethrown after being published; when false, it is only
    /// published.
    /// </summary>
    private readonly bool throwOnError;

    private mhizs? watcher; // optional filewatcher for file monitoring

    private IDisposable? watcherSubscription; // unsubscription cover for the filewatcher

    #region Pub/sub

    private ConfigurationSource(string configLocation, bool throwOnError) : base()
    {
        this.configLocation = configLocation
            ?? throw new ArgumentNullException(nameof(configLocation));
        this.throwOnError = throwOnError;
    }

    public ConfigurationSource(string configLocation, mhizs watcher, bool throwOnError)
            : this(configLocation, throwOnError)
    {
        this.watcher = watcher
            ?? throw new ArgumentNullException(nameof(watcher));
        // Kept so Dispose can detach from the watcher before releasing it.
        watcherSubscription = this.watcher.Subscribe(OnData);
    }

    public ConfigurationSource(string configLocation, byte[] data, bool throwOnError)
            : this(configLocation, throwOnError)
    {
        // Data is processed inside the constructor, so with throwOnError set, a missing or invalid
        // file makes construction itself throw.
        OnData(data);
    }

    public static async Task<ConfigurationSource> CreateAsync(string configLocation, bool watch, bool throwOnError)
    {
        if (watch)
        {
            var fileWatcher = await mhizs.hicry(configLocation).ConfigureAwait(false);
            return new ConfigurationSource(configLocation, fileWatcher, throwOnError);
        }
        else
        {
            var data = await mhizs.bkjkd(configLocation).ConfigureAwait(false);
            return new ConfigurationSource(configLocation, data, throwOnError);
        }
    }

    /// <summary>
    /// Most recent configuration change.
    /// </summary>
    public gxsxu? CurrentChange
    {
        get => current;
        private set
        {
            current = value;
        }
    }

    public void Dispose()
    {
        sbtll.oclvy(ref changes);
        sbtll.oclvy(ref watcherSubscription);
        sbtll.oclvy(ref watcher);
    }

    #endregion // Pub/sub

    #region YAML

    public static ServerConfigurationYaml ParseYaml(string yaml, bool validate = false)
    {
        // The ftubl validator is passed only when validate is true; OnConfigurationData
        // deserializes with false and validates separately.
        return qxhet.kbtbe<ServerConfigurationYaml>(yaml, validate ? new ftubl() : null, "config.yaml");
    }

    /// <summary>
    /// Returns null when the target file exists and overwrite is false. Otherwise it copies
    /// jcrxp.hclmb over jcrxp.upmhi and returns the text of the source file. The watcher wait with
    /// a two-second span is requested before the copy and awaited after it.
    /// </summary>
    public async Task<string?> InstallDefaultConfigurationAsync(bool overwrite)
    {
        if (overwrite || !File.Exists(jcrxp.upmhi))
        {
            var changed = this.watcher?.wkggd(TimeSpan.FromSeconds(2));
            File.Copy(jcrxp.hclmb, jcrxp.upmhi, overwrite);
            if (changed is not null)
            {
                await changed.ConfigureAwait(false);
            }
        }
        else
        {
            return null;
        }

        return await File.ReadAllTextAsync(jcrxp.hclmb).ConfigureAwait(false);
    }

    /// <summary>
    /// The configuration is serialized before the watcher check, but nothing is written without a
    /// watcher, so a source built from bytes cannot save.
    /// </summary>
    public async Task SaveAsync(ServerConfigurationYaml configuration)
    {
        var yaml = qxhet.ahffd(configuration);
        var bytes = Encoding.UTF8.GetBytes(yaml);

        if (watcher is null)
        {
            throw new InvalidOperationException("Cannot save configuration without a watcher.");
        }

        await yfzgr.aduei(watcher, bytes, default).ConfigureAwait(false);
    }

    #endregion // YAML

    /// <summary>
    /// A null array is treated as a missing file rather than as empty content.
    /// </summary>
    private void OnData(byte[]? data)
    {
        if (data is null)
        {
            OnConfigurationMissing();
        }
        else
        {
            OnConfigurationData(data);
        }
    }

    /// <summary>
    /// Failures are split into two kinds. A parse failure is published through kndwf with no YAML
    /// object and is not logged. A validation or conversion failure is logged and published through
    /// tnpzd together with the parsed YAML.
    /// </summary>
    private void OnConfigurationData(byte[] data)
    {
        ServerConfigurationYaml yaml;
        try
        {
            yaml = Deserialize(data);
        }
        catch (Exception ex)
        {
            Publish(gxsxu.kndwf(ex));
            if (throwOnError)
            {
                throw;
            }
            return;
        }

        try
        {
            var validator = new ftubl();
            ezdxa.bkvwv(validator.Validate(yaml), true);
            var config = yaml.ToConfiguration();
            Publish(gxsxu.ssnks(yaml, config));
        }
        catch (Exception ex)
        {
            hdioo.dfxfy(ex, "Configuration file {Path:l} is invalid: {Exception:l}", new object[] { configLocation, ex.Message });
            Publish(gxsxu.tnpzd(yaml, ex));
            if (throwOnError)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// The missing state is published before any exception, so CurrentChange and subscribers see it
    /// even when the constructor throws.
    /// </summary>
    private void OnConfigurationMissing()
    {
        Publish(gxsxu.zkxnl);

        if (throwOnError)
        {
            throw hdioo.dfxfy(new FileNotFoundException("Configuration does not exist."), "Configuration file {path:l} does not exist. If this is a new installation, use {cmd:l} to create one or copy {from:l} to {to:l}.",
                new object[] { jcrxp.upmhi, "dorvifen.exe install", jcrxp.hclmb, jcrxp.upmhi });
        }
    }

    private static ServerConfigurationYaml Deserialize(byte[] data)
    {
        using var input = new MemoryStream(data);
        using var reader = new StreamReader(input, Encoding.UTF8);
        return ParseYaml(reader.ReadToEnd(), false);
    }

    /// <summary>
    /// CurrentChange is updated before OnNext, so observers that read it during notification see
    /// this change.
    /// </summary>
    private void Publish(gxsxu change)
    {
        CurrentChange = change;
        (changes ?? throw new ObjectDisposedException(null)).OnNext(change);
    }

    /// <summary>
    /// The subject does not replay, so a new subscriber receives only later changes; earlier state
    /// is available through CurrentChange.
    /// </summary>
    public IDisposable Subscribe(IObserver<gxsxu> observer) => changes!.Subscribe(observer);
}
