/*
 * Loads the server configuration profile from package bytes, parses and validates it, and
 * publishes each outcome, success or failure, through both the Profile property and its observers.
 * Instances come from CreateAsync. In change-notify mode the service subscribes to a PrgX and
 * reloads each time data arrives; otherwise it loads a single fetched package once. OnSaved sends
 * an edited configuration back through that PrgX, so saving works only in change-notify mode.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using FluentValidation;
using Rebex.Net;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.YamlConfig;
using System.Reactive.Subjects;

namespace Rebex.SftpServer.ServiceApp.Services;


public class ProfileSynchronizationService : IProfileSynchronizationService, IObservable<RuntimeConfigLoadResult>, IDisposable
{
    private readonly string _connectionString;
    /// <summary>
    /// When true, a failed load is still published first and is then rethrown to whoever called
    /// OnPgxData, which may be a constructor.
    /// </summary>
    private readonly bool _throwOnError;
    private PrgX? _changenotifyPgx;
    private IDisposable? _pgxSubscription;
    /// <summary>
    /// Created by the field initializer, so it exists before any constructor body runs OnPgxData. A
    /// Subject does not replay, so a result loaded during construction reaches later observers only
    /// through Profile. Dispose sets it to null.
    /// </summary>
    private Subject<RuntimeConfigLoadResult>? newImpl = new Subject<RuntimeConfigLoadResult>();
    public RuntimeConfigLoadResult? Profile { get; private set; }



    public ProfileSynchronizationService(string connectionString, PrgX pgx, bool throwOnError) : this(connectionString, throwOnError)
    {
        _changenotifyPgx = pgx ?? throw new ArgumentNullException(nameof(pgx));
        // From here on, each package the PrgX delivers runs OnPgxData; every field that method
        // uses is already assigned at this point.
        _pgxSubscription = _changenotifyPgx.Subscribe(OnPgxData);
    }

    public ProfileSynchronizationService(string connectionString, byte[]? packageData, bool throwOnError) : this(connectionString, throwOnError)
    {
        // Loads during construction, so with throwOnError a missing or unreadable package makes
        // the constructor itself throw.
        OnPgxData(packageData);
    }

    private ProfileSynchronizationService(string connectionString, bool throwOnError)
    {
        _connectionString = connectionString ?? throw new ArgumentNullException(nameof(connectionString));
        _throwOnError = throwOnError;
    }


    public static async Task<ProfileSynchronizationService> CreateAsync(string connectionString, bool useChangeNotify, bool throwOnError)
    {
        if (useChangeNotify)
        {
            var pgx = await PrgX.CreateAsync(connectionString).ConfigureAwait(false);
            return new ProfileSynchronizationService(connectionString, pgx, throwOnError);
        }

        var packageData = await PrgX.GetPackageAsync(connectionString).ConfigureAwait(false);
        return new ProfileSynchronizationService(connectionString, packageData, throwOnError);
    }

    public static ServerConfigurationYaml ReadConfigurationFromString(string yamlConfiguration, bool validate = false)
    {
        // Validation runs only when requested; passing a null validator skips it.
        return YamlConfigurationHelper.ReadConfigurationFromString<ServerConfigurationYaml>(yamlConfiguration, validate ? new global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYamlValidator() : null);
    }

    public async Task<string?> TryGetYamlContentAsync(bool overwrite)
    {
        // Without overwrite, an existing sync file is left untouched and null tells the caller
        // that nothing was copied.
        var exists = !overwrite && File.Exists(Constants.SyncFilePath);
        if (exists)
            return null;
        // The wait starts before the copy so that it can observe data produced by the copy itself,
        // and it is capped at two seconds. In package mode there is no PrgX, so there is no wait.
        var waitTask = _changenotifyPgx?.WaitForDataAsync(TimeSpan.FromSeconds(2));
        File.Copy(Constants.ProfileFilePath, Constants.SyncFilePath, overwrite);
        if (waitTask is not null)
            await waitTask.ConfigureAwait(false);
        // The text returned comes from the profile file, which is the source of the copy, not from
        // the sync file.
        var yamlContent = await File.ReadAllTextAsync(Constants.ProfileFilePath).ConfigureAwait(false);
        return yamlContent;
    }

    public async Task OnSaved(ServerConfigurationYaml yamlConfig)
    {
        var configContentYaml = YamlConfigurationHelper.ConvertConfigurationToString(yamlConfig);
        var configBytes = System.Text.Encoding.UTF8.GetBytes(configContentYaml);
        // Only the change-notify constructor sets a PrgX, so a service built from a single package
        // cannot save. The configuration has already been serialized by this point.
        if (_changenotifyPgx is null) throw new InvalidOperationException("Pgx is null");

        await PrgXExtensions.SendPgx(_changenotifyPgx, configBytes).ConfigureAwait(false);
    }

    /// <summary>
    /// Publishes exactly one result per call: ProfileNotFound for null data, ParseFailed when the
    /// YAML cannot be read, Failed when validation or conversion throws, and Success otherwise.
    /// </summary>
    private void OnPgxData(byte[]? newData)
    {
        if (newData is null)
        {
            var newError = RuntimeConfigLoadResult.ProfileNotFound;
            Write(newError);
            if (_throwOnError)
                throw LogHelper.Error(
                    new FileNotFoundException("Server configuration profile was not found."),
                    "Server configuration file '{SyncFilePath}' was not found. {Hint} '{ProfileFilePath}' to '{TargetPath}'.",
                    Constants.SyncFilePath, "Copy", Constants.ProfileFilePath, Constants.SyncFilePath);
            return;
        }

        ServerConfigurationYaml cfg;
        try
        {
            // Parsing without validation here keeps read errors apart from validation errors; the
            // next block reports validation errors together with the parsed cfg.
            cfg = ReadConfigurationFromBytes(newData);
        }
        catch (Exception ex)
        {
            Write(RuntimeConfigLoadResult.ParseFailed(ex));
            if (_throwOnError)
                throw;
            return;
        }

        try
        {
            var validator = new global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYamlValidator();
            validator.ValidateAndThrow(cfg);
            var config = cfg.ToConfiguration();
            Write(RuntimeConfigLoadResult.Success(cfg, config));
        }
        catch (Exception ex)
        {
            // Only validation and conversion failures are logged here; parse failures are only
            // published.
            LogHelper.Error(ex, "Unable to parse server configuration from package '{ConnectionString}'. Exception: {Message}", _connectionString, ex.Message);
            Write(RuntimeConfigLoadResult.Failed(cfg, ex));
            if (_throwOnError)
                throw;
        }
    }

    private static ServerConfigurationYaml ReadConfigurationFromBytes(byte[] data)
    {
        using var stream = new MemoryStream(data);
        using var reader = new StreamReader(stream, System.Text.Encoding.UTF8);
        return ReadConfigurationFromString(reader.ReadToEnd(), false);
    }

    private void Write(RuntimeConfigLoadResult loadResult)
    {
        // Profile is updated before the disposed check, so a call after Dispose still changes
        // Profile and then throws ObjectDisposedException.
        Profile = loadResult;
        if (newImpl is null)
            throw new ObjectDisposedException(null);
        newImpl.OnNext(loadResult);
    }

    public IDisposable Subscribe(IObserver<RuntimeConfigLoadResult> observer)
    {
        var subject = (SubjectBase<RuntimeConfigLoadResult>)newImpl!;
        return subject.Subscribe(observer);
    }

    public void Dispose()
    {
        // Each field is set to null after it is disposed, so repeated calls do nothing further.
        newImpl?.Dispose();
        newImpl = null;
        _pgxSubscription?.Dispose();
        _pgxSubscription = null;
        _changenotifyPgx?.Dispose();
        _changenotifyPgx = null;
    }
}
