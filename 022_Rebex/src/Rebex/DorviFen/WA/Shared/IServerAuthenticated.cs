/*
 * Bundles 41 asynchronous operations into one F# record so they can be held and passed as a single
 * value. The operations cover users and lockouts, configuration sections, keys and certificates,
 * logs, licensing, version checks and service control. Each member is a function from one input,
 * or unit, to an FSharpAsync that yields a Response. The constructor takes every function by
 * position and stores it in an internal field, and a getter-only property with a
 * CompilationMapping index exposes each one. The record has no logic of its own: whatever code
 * builds it decides what each function does.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Shared;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.DorviFen.WA.Shared;

/// <summary>
/// The RecordType mapping makes FSharp.Core reflection and %A printing treat this class as a
/// record, with fields taken from the properties that carry a Field mapping. Because the class is
/// sealed, every instance has exactly these 41 members.
/// </summary>
[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class IServerAuthenticated
{
    /// <summary>
    /// Backing fields are hidden from the debugger, so a watch window shows each value once through
    /// its property. They are internal and not readonly: code in the same assembly can reassign
    /// them after construction, while outside callers only see getters.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, FSharpAsync<Response<AppStatusDetails>>> appStatusDetailsFunc;
    /// <summary>
    /// The Ok and Error cases both carry a UserEditModel. A caller gets a model back either way and
    /// must branch on the Result case to tell success from failure.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<UserEditModel, FSharpAsync<Response<FSharpResult<UserEditModel, UserEditModel>>>> addUserFunc;
    /// <summary>
    /// This field's name does not match its property, auditUsersForFreeLicense. Only the
    /// constructor assignment and the getter tie the two together, so a rename has to update both
    /// places.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, FSharpAsync<Response<AuditUsers>>> auditUsersFunc;
    /// <summary>
    /// Backs checkLatestVersion, not a property with the same name. It takes unit and yields a
    /// CheckVersionResult with no Result wrapper, so any failure shows only through Response or
    /// CheckVersionResult itself.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, FSharpAsync<Response<CheckVersionResult>>> checkVersionFunc;
    /// <summary>
    /// On failure the Error case returns the SelfSignedCertificateData type that was passed in, not
    /// a message string. On success Ok carries a CertificateLoadResult.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<ServerConfiguration.SelfSignedCertificateData, FSharpAsync<Response<FSharpResult<ServerConfiguration.CertificateLoadResult, ServerConfiguration.SelfSignedCertificateData>>>> createCertificateFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<UserEditModel, FSharpAsync<Response<FSharpResult<UserEditModel, UserEditModel>>>> editUserFunc;
    /// <summary>
    /// Backs getConfigYaml. It yields ConfigFileContents, while the matching save function,
    /// saveConfigYamlFunc, takes a plain string, so reading and writing use different shapes.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.ConfigFileContents>>> configYamlFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.FtpSettingsModel>>> ftpEndpointFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.IPFilterModel>>> protectionConfigFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.SshEndpointConfigurationModel>>> sshEndpointFunc;
    /// <summary>
    /// Unlike most getters here, this one takes a LogType argument, so one function serves every
    /// log kind that LogType can express.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<LogType, FSharpAsync<Response<LogOverview>>> logOverviewFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.LoggingSectionModel>>> loggingSectionFunc;
    /// <summary>
    /// Takes an SshAlgorithmFamily and returns the algorithms model for that family.
    /// sshAlgoListFunc below takes unit and returns a flat list of SshAlgorithm instead.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<ServerConfiguration.SshAlgorithmFamily, FSharpAsync<Response<ServerConfiguration.SshAlgorithmsModel>>> sshAlgosFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, FSharpAsync<Response<FSharpList<ServerConfiguration.SshAlgorithm>>>> sshAlgoListFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.SshKeysModel>>> sshKeysFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.SshSectionModel>>> sshSectionFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.SshShellSectionModel>>> sshShellConfigFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.UsersSectionModel>>> userConfigFunc;
    /// <summary>
    /// Takes unit rather than a key, unlike getUserFunc just below, which needs a string to pick
    /// the user.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, FSharpAsync<Response<UserEditModel>>> newUserFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<string, FSharpAsync<Response<UserEditModel>>> getUserFunc;
    /// <summary>
    /// The lockout state comes back as LockoutType instantiated with DateTime, keyed by the same
    /// kind of string argument that getUserFunc takes.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<string, FSharpAsync<Response<LockoutType<DateTime>>>> userLockoutFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, FSharpAsync<Response<FSharpList<UserGridViewModel>>>> usersFunc;
    /// <summary>
    /// Takes a list of strings and returns a list of CertificateLoadResult rather than a Result.
    /// Any failure therefore has to be read from the elements, not from an Ok or Error case.
    /// loadServerKeysFunc follows the same pattern with PrivateKeyLoadResult.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<FSharpList<string>, FSharpAsync<Response<FSharpList<ServerConfiguration.CertificateLoadResult>>>> loadCertificatesFunc;
    /// <summary>
    /// Takes raw bytes and returns one Result for the whole input: either an array of
    /// PublicKeyModel, which is a .NET array and not an F# list, or a single error string.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<byte[], FSharpAsync<Response<FSharpResult<PublicKeyModel[], string>>>> loadPublicKeysFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<FSharpList<string>, FSharpAsync<Response<FSharpList<ServerConfiguration.PrivateKeyLoadResult>>>> loadServerKeysFunc;
    /// <summary>
    /// Errors come back as a plain string here, while the successful case carries a
    /// UsersLockoutResult.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<UsersLockoutModel, FSharpAsync<Response<FSharpResult<UsersLockoutResult, string>>>> lockoutUsersFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<string, FSharpAsync<Response<FSharpResult<PublicKeyModel, string>>>> parsePublicKeyFunc;
    /// <summary>
    /// Yields Response of unit, so the only outcome a caller can inspect is what the Response
    /// wrapper itself carries.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<string, FSharpAsync<Response<Unit>>> removeUserFunc;
    /// <summary>
    /// The result is an F# option of string: None or Some text. A caller must handle both cases.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<ResetConfigurationOption, FSharpAsync<Response<FSharpOption<string>>>> resetConfigFunc;
    /// <summary>
    /// Takes the configuration text as one string. Ok carries unit and Error carries a message,
    /// unlike the section save functions below, whose Error case returns a model.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<string, FSharpAsync<Response<FSharpResult<Unit, string>>>> saveConfigYamlFunc;
    /// <summary>
    /// The section save functions from here to saveUserConfigFunc share one shape: the input model
    /// type is also both the Ok and the Error type, so every call returns a model of the kind that
    /// was submitted.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<ServerConfiguration.FtpSettingsModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.FtpSettingsModel, ServerConfiguration.FtpSettingsModel>>>> saveFtpEndpointFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<ServerConfiguration.IPFilterModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.IPFilterModel, ServerConfiguration.IPFilterModel>>>> saveProtectionFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<ServerConfiguration.SshEndpointConfigurationModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.SshEndpointConfigurationModel, ServerConfiguration.SshEndpointConfigurationModel>>>> saveSshEndpointFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<ServerConfiguration.LoggingSectionModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.LoggingSectionModel, ServerConfiguration.LoggingSectionModel>>>> saveLoggingFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<ServerConfiguration.SshAlgorithmsModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.SshAlgorithmsModel, ServerConfiguration.SshAlgorithmsModel>>>> saveSshAlgosFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<ServerConfiguration.SshKeysModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.SshKeysModel, ServerConfiguration.SshKeysModel>>>> saveSshKeysFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<ServerConfiguration.SshSectionModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.SshSectionModel, ServerConfiguration.SshSectionModel>>>> saveSshSectionFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<ServerConfiguration.SshShellSectionModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.SshShellSectionModel, ServerConfiguration.SshShellSectionModel>>>> saveSshShellFunc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<ServerConfiguration.UsersSectionModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.UsersSectionModel, ServerConfiguration.UsersSectionModel>>>> saveUserConfigFunc;
    /// <summary>
    /// Takes a string and returns a LicenseModel on success or a message string on failure.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<string, FSharpAsync<Response<FSharpResult<LicenseModel, string>>>> updateLicenseFunc;
    /// <summary>
    /// The only function with its own error type, ServiceActionError. On success it carries a
    /// ServiceStatus.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<ServiceActionType, FSharpAsync<Response<FSharpResult<ServiceStatus, ServiceActionError>>>> serviceActionFunc;
    
    /// <summary>
    /// The Field index sets this member's position in the record, from 0 here to 40 at
    /// serviceAction. FSharp.Core reflection orders record fields by this index and builds records
    /// through the constructor in that order, so indexes must match the constructor parameter
    /// order.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public FSharpFunc<Unit, FSharpAsync<Response<AppStatusDetails>>> appStatusDetails { [DebuggerNonUserCode] get { return this.appStatusDetailsFunc; } }

    /// <summary>
    /// Reading a property returns the stored function; calling Invoke returns an FSharpAsync that
    /// has not started. Nothing runs until it is started, for example with FSharpAsync.StartAsTask
    /// or RunSynchronously.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public FSharpFunc<UserEditModel, FSharpAsync<Response<FSharpResult<UserEditModel, UserEditModel>>>> addUser { [DebuggerNonUserCode] get { return this.addUserFunc; } }

    /// <summary>
    /// The property name differs from its backing field, auditUsersFunc. The constructor parameter
    /// uses the property's name, so the field is the odd one out.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public FSharpFunc<Unit, FSharpAsync<Response<AuditUsers>>> auditUsersForFreeLicense { [DebuggerNonUserCode] get { return this.auditUsersFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public FSharpFunc<Unit, FSharpAsync<Response<CheckVersionResult>>> checkLatestVersion { [DebuggerNonUserCode] get { return this.checkVersionFunc; } }

    /// <summary>
    /// Exposes createCertificateFunc. Its Error case hands back the SelfSignedCertificateData type
    /// that was submitted, not a string.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 4)]
    public FSharpFunc<ServerConfiguration.SelfSignedCertificateData, FSharpAsync<Response<FSharpResult<ServerConfiguration.CertificateLoadResult, ServerConfiguration.SelfSignedCertificateData>>>> createCertificate { [DebuggerNonUserCode] get { return this.createCertificateFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 5)]
    public FSharpFunc<UserEditModel, FSharpAsync<Response<FSharpResult<UserEditModel, UserEditModel>>>> editUser { [DebuggerNonUserCode] get { return this.editUserFunc; } }

    /// <summary>
    /// Exposes configYamlFunc. Saving goes through saveConfigYaml, index 29, which takes a string
    /// rather than ConfigFileContents.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 6)]
    public FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.ConfigFileContents>>> getConfigYaml { [DebuggerNonUserCode] get { return this.configYamlFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 7)]
    public FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.FtpSettingsModel>>> getFtpEndpointConfiguration { [DebuggerNonUserCode] get { return this.ftpEndpointFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 8)]
    public FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.IPFilterModel>>> getProtectionConfiguration { [DebuggerNonUserCode] get { return this.protectionConfigFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 9)]
    public FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.SshEndpointConfigurationModel>>> getSshEndpointConfiguration { [DebuggerNonUserCode] get { return this.sshEndpointFunc; } }

    /// <summary>
    /// The only getter here that takes a LogType. Every other config getter in this range takes
    /// unit.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 10)]
    public FSharpFunc<LogType, FSharpAsync<Response<LogOverview>>> getLogOverview { [DebuggerNonUserCode] get { return this.logOverviewFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 11)]
    public FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.LoggingSectionModel>>> getLoggingSection { [DebuggerNonUserCode] get { return this.loggingSectionFunc; } }

    /// <summary>
    /// Takes an SshAlgorithmFamily. getSshAlgoList at index 13 takes unit and returns the flat list
    /// instead.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 12)]
    public FSharpFunc<ServerConfiguration.SshAlgorithmFamily, FSharpAsync<Response<ServerConfiguration.SshAlgorithmsModel>>> getSshAlgos { [DebuggerNonUserCode] get { return this.sshAlgosFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 13)]
    public FSharpFunc<Unit, FSharpAsync<Response<FSharpList<ServerConfiguration.SshAlgorithm>>>> getSshAlgoList { [DebuggerNonUserCode] get { return this.sshAlgoListFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 14)]
    public FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.SshKeysModel>>> getSshKeys { [DebuggerNonUserCode] get { return this.sshKeysFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 15)]
    public FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.SshSectionModel>>> getSshSection { [DebuggerNonUserCode] get { return this.sshSectionFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 16)]
    public FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.SshShellSectionModel>>> getSshShellConfig { [DebuggerNonUserCode] get { return this.sshShellConfigFunc; } }

    /// <summary>
    /// Members with a Unit input are called with F#'s unit value, which FSharp.Core represents as
    /// null. From C#, that means Invoke(null) for these properties.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 17)]
    public FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.UsersSectionModel>>> getUserConfiguration { [DebuggerNonUserCode] get { return this.userConfigFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 18)]
    public FSharpFunc<Unit, FSharpAsync<Response<UserEditModel>>> getNewUser { [DebuggerNonUserCode] get { return this.newUserFunc; } }

    /// <summary>
    /// Takes a string key. getNewUser at index 18 takes unit, so the two cannot be swapped without
    /// a compile error.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 19)]
    public FSharpFunc<string, FSharpAsync<Response<UserEditModel>>> getUser { [DebuggerNonUserCode] get { return this.getUserFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 20)]
    public FSharpFunc<string, FSharpAsync<Response<LockoutType<DateTime>>>> getUserLockout { [DebuggerNonUserCode] get { return this.userLockoutFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 21)]
    public FSharpFunc<Unit, FSharpAsync<Response<FSharpList<UserGridViewModel>>>> getUsers { [DebuggerNonUserCode] get { return this.usersFunc; } }

    /// <summary>
    /// Takes an F# list of strings, not a .NET array; callers in C# have to build an FSharpList.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 22)]
    public FSharpFunc<FSharpList<string>, FSharpAsync<Response<FSharpList<ServerConfiguration.CertificateLoadResult>>>> loadCertificates { [DebuggerNonUserCode] get { return this.loadCertificatesFunc; } }

    /// <summary>
    /// Takes a byte array and returns one Result over the whole input. Unlike loadCertificates, a
    /// failure is a single string, not a per-element result.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 23)]
    public FSharpFunc<byte[], FSharpAsync<Response<FSharpResult<PublicKeyModel[], string>>>> loadPublicKeys { [DebuggerNonUserCode] get { return this.loadPublicKeysFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 24)]
    public FSharpFunc<FSharpList<string>, FSharpAsync<Response<FSharpList<ServerConfiguration.PrivateKeyLoadResult>>>> loadServerKeys { [DebuggerNonUserCode] get { return this.loadServerKeysFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 25)]
    public FSharpFunc<UsersLockoutModel, FSharpAsync<Response<FSharpResult<UsersLockoutResult, string>>>> lockoutUsers { [DebuggerNonUserCode] get { return this.lockoutUsersFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 26)]
    public FSharpFunc<string, FSharpAsync<Response<FSharpResult<PublicKeyModel, string>>>> parsePublicKey { [DebuggerNonUserCode] get { return this.parsePublicKeyFunc; } }

    /// <summary>
    /// Returns Response of unit, so a caller learns nothing beyond what Response reports.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 27)]
    public FSharpFunc<string, FSharpAsync<Response<Unit>>> removeUser { [DebuggerNonUserCode] get { return this.removeUserFunc; } }

    /// <summary>
    /// Returns an F# option of string, which may be None.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 28)]
    public FSharpFunc<ResetConfigurationOption, FSharpAsync<Response<FSharpOption<string>>>> resetConfiguration { [DebuggerNonUserCode] get { return this.resetConfigFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 29)]
    public FSharpFunc<string, FSharpAsync<Response<FSharpResult<Unit, string>>>> saveConfigYaml { [DebuggerNonUserCode] get { return this.saveConfigYamlFunc; } }

    /// <summary>
    /// Both Result cases carry FtpSettingsModel, so a failed save still hands back a model of the
    /// submitted type. The same holds for every save member up to saveUserConfiguration.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 30)]
    public FSharpFunc<ServerConfiguration.FtpSettingsModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.FtpSettingsModel, ServerConfiguration.FtpSettingsModel>>>> saveFtpEndpointConfiguration { [DebuggerNonUserCode] get { return this.saveFtpEndpointFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 31)]
    public FSharpFunc<ServerConfiguration.IPFilterModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.IPFilterModel, ServerConfiguration.IPFilterModel>>>> saveProtectionConfiguration { [DebuggerNonUserCode] get { return this.saveProtectionFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 32)]
    public FSharpFunc<ServerConfiguration.SshEndpointConfigurationModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.SshEndpointConfigurationModel, ServerConfiguration.SshEndpointConfigurationModel>>>> saveSshEndpointConfiguration { [DebuggerNonUserCode] get { return this.saveSshEndpointFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 33)]
    public FSharpFunc<ServerConfiguration.LoggingSectionModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.LoggingSectionModel, ServerConfiguration.LoggingSectionModel>>>> saveLoggingSection { [DebuggerNonUserCode] get { return this.saveLoggingFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 34)]
    public FSharpFunc<ServerConfiguration.SshAlgorithmsModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.SshAlgorithmsModel, ServerConfiguration.SshAlgorithmsModel>>>> saveSshAlgos { [DebuggerNonUserCode] get { return this.saveSshAlgosFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 35)]
    public FSharpFunc<ServerConfiguration.SshKeysModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.SshKeysModel, ServerConfiguration.SshKeysModel>>>> saveSshKeys { [DebuggerNonUserCode] get { return this.saveSshKeysFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 36)]
    public FSharpFunc<ServerConfiguration.SshSectionModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.SshSectionModel, ServerConfiguration.SshSectionModel>>>> saveSshSection { [DebuggerNonUserCode] get { return this.saveSshSectionFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 37)]
    public FSharpFunc<ServerConfiguration.SshShellSectionModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.SshShellSectionModel, ServerConfiguration.SshShellSectionModel>>>> saveSshShellConfig { [DebuggerNonUserCode] get { return this.saveSshShellFunc; } }

    [CompilationMapping(SourceConstructFlags.Field, 38)]
    public FSharpFunc<ServerConfiguration.UsersSectionModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.UsersSectionModel, ServerConfiguration.UsersSectionModel>>>> saveUserConfiguration { [DebuggerNonUserCode] get { return this.saveUserConfigFunc; } }

    /// <summary>
    /// Ok carries a LicenseModel; Error carries a string.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 39)]
    public FSharpFunc<string, FSharpAsync<Response<FSharpResult<LicenseModel, string>>>> updateLicense { [DebuggerNonUserCode] get { return this.updateLicenseFunc; } }

    /// <summary>
    /// Index 40 is the last field. A new member needs the next index and a constructor parameter in
    /// the same position.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 40)]
    public FSharpFunc<ServiceActionType, FSharpAsync<Response<FSharpResult<ServiceStatus, ServiceActionError>>>> serviceAction { [DebuggerNonUserCode] get { return this.serviceActionFunc; } }

    /// <summary>
    /// DynamicDependency tells the trimmer to keep every public and non-public field and property
    /// of this type whenever the constructor is kept. This matters because reflection-based record
    /// access reaches those members by reflection. The constructor has no null checks: a null
    /// argument is stored as is, and the failure shows up only when that property's function is
    /// invoked.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(IServerAuthenticated))]
    public IServerAuthenticated(
      FSharpFunc<Unit, FSharpAsync<Response<AppStatusDetails>>> appStatusDetails, 
      FSharpFunc<UserEditModel, FSharpAsync<Response<FSharpResult<UserEditModel, UserEditModel>>>> addUser, 
      FSharpFunc<Unit, FSharpAsync<Response<AuditUsers>>> auditUsersForFreeLicense, 
      FSharpFunc<Unit, FSharpAsync<Response<CheckVersionResult>>> checkLatestVersion, 
      FSharpFunc<ServerConfiguration.SelfSignedCertificateData, FSharpAsync<Response<FSharpResult<ServerConfiguration.CertificateLoadResult, ServerConfiguration.SelfSignedCertificateData>>>> createCertificate, 
      FSharpFunc<UserEditModel, FSharpAsync<Response<FSharpResult<UserEditModel, UserEditModel>>>> editUser, 
      FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.ConfigFileContents>>> getConfigYaml, 
      FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.FtpSettingsModel>>> getFtpEndpointConfiguration, 
      FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.IPFilterModel>>> getProtectionConfiguration, 
      FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.SshEndpointConfigurationModel>>> getSshEndpointConfiguration, 
      FSharpFunc<LogType, FSharpAsync<Response<LogOverview>>> getLogOverview, 
      FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.LoggingSectionModel>>> getLoggingSection, 
      FSharpFunc<ServerConfiguration.SshAlgorithmFamily, FSharpAsync<Response<ServerConfiguration.SshAlgorithmsModel>>> getSshAlgos, 
      FSharpFunc<Unit, FSharpAsync<Response<FSharpList<ServerConfiguration.SshAlgorithm>>>> getSshAlgoList, 
      FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.SshKeysModel>>> getSshKeys, 
      FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.SshSectionModel>>> getSshSection, 
      FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.SshShellSectionModel>>> getSshShellConfig, 
      FSharpFunc<Unit, FSharpAsync<Response<ServerConfiguration.UsersSectionModel>>> getUserConfiguration, 
      FSharpFunc<Unit, FSharpAsync<Response<UserEditModel>>> getNewUser,
      FSharpFunc<string, FSharpAsync<Response<UserEditModel>>> getUser, 
      FSharpFunc<string, FSharpAsync<Response<LockoutType<DateTime>>>> getUserLockout, 
      FSharpFunc<Unit, FSharpAsync<Response<FSharpList<UserGridViewModel>>>> getUsers, 
      FSharpFunc<FSharpList<string>, FSharpAsync<Response<FSharpList<ServerConfiguration.CertificateLoadResult>>>> loadCertificates, 
      FSharpFunc<byte[], FSharpAsync<Response<FSharpResult<PublicKeyModel[], string>>>> loadPublicKeys, 
      FSharpFunc<FSharpList<string>, FSharpAsync<Response<FSharpList<ServerConfiguration.PrivateKeyLoadResult>>>> loadServerKeys, 
      FSharpFunc<UsersLockoutModel, FSharpAsync<Response<FSharpResult<UsersLockoutResult, string>>>> lockoutUsers, 
      FSharpFunc<string, FSharpAsync<Response<FSharpResult<PublicKeyModel, string>>>> parsePublicKey, 
      FSharpFunc<string, FSharpAsync<Response<Unit>>> removeUser, 
      FSharpFunc<ResetConfigurationOption, FSharpAsync<Response<FSharpOption<string>>>> resetConfiguration, 
      FSharpFunc<string, FSharpAsync<Response<FSharpResult<Unit, string>>>> saveConfigYaml, 
      FSharpFunc<ServerConfiguration.FtpSettingsModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.FtpSettingsModel, ServerConfiguration.FtpSettingsModel>>>> saveFtpEndpointConfiguration, 
      FSharpFunc<ServerConfiguration.IPFilterModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.IPFilterModel, ServerConfiguration.IPFilterModel>>>> saveProtectionConfiguration, 
      FSharpFunc<ServerConfiguration.SshEndpointConfigurationModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.SshEndpointConfigurationModel, ServerConfiguration.SshEndpointConfigurationModel>>>> saveSshEndpointConfiguration, 
      FSharpFunc<ServerConfiguration.LoggingSectionModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.LoggingSectionModel, ServerConfiguration.LoggingSectionModel>>>> saveLoggingSection, 
      FSharpFunc<ServerConfiguration.SshAlgorithmsModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.SshAlgorithmsModel, ServerConfiguration.SshAlgorithmsModel>>>> saveSshAlgos, 
      FSharpFunc<ServerConfiguration.SshKeysModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.SshKeysModel, ServerConfiguration.SshKeysModel>>>> saveSshKeys, 
      FSharpFunc<ServerConfiguration.SshSectionModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.SshSectionModel, ServerConfiguration.SshSectionModel>>>> saveSshSection, 
      FSharpFunc<ServerConfiguration.SshShellSectionModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.SshShellSectionModel, ServerConfiguration.SshShellSectionModel>>>> saveSshShellConfig, 
      FSharpFunc<ServerConfiguration.UsersSectionModel, FSharpAsync<Response<FSharpResult<ServerConfiguration.UsersSectionModel, ServerConfiguration.UsersSectionModel>>>> saveUserConfiguration, 
      FSharpFunc<string, FSharpAsync<Response<FSharpResult<LicenseModel, string>>>> updateLicense, 
      FSharpFunc<ServiceActionType, FSharpAsync<Response<FSharpResult<ServiceStatus, ServiceActionError>>>> serviceAction)
    {
      // Each assignment pairs a parameter with its field, but many names differ, for example
      // getFtpEndpointConfiguration with ftpEndpointFunc. Check renames and reorders one line at a
      // time, not by name matching.
      this.appStatusDetailsFunc = appStatusDetails;
      // addUser and editUser have identical types, so passing them in swapped order still
      // compiles. Only their position in the argument list decides which field each one lands in.
      this.addUserFunc = addUser;
      // auditUsersForFreeLicense is stored in auditUsersFunc; the getter of the same-named
      // property reads it back.
      this.auditUsersFunc = auditUsersForFreeLicense;
      this.checkVersionFunc = checkLatestVersion;
      this.createCertificateFunc = createCertificate;
      this.editUserFunc = editUser;
      // getConfigYaml is stored in configYamlFunc.
      this.configYamlFunc = getConfigYaml;
      this.ftpEndpointFunc = getFtpEndpointConfiguration;
      this.protectionConfigFunc = getProtectionConfiguration;
      this.sshEndpointFunc = getSshEndpointConfiguration;
      this.logOverviewFunc = getLogOverview;
      this.loggingSectionFunc = getLoggingSection;
      this.sshAlgosFunc = getSshAlgos;
      this.sshAlgoListFunc = getSshAlgoList;
      this.sshKeysFunc = getSshKeys;
      this.sshSectionFunc = getSshSection;
      this.sshShellConfigFunc = getSshShellConfig;
      this.userConfigFunc = getUserConfiguration;
      // getNewUser goes into newUserFunc, while getUser on the next line goes into getUserFunc.
      // Their input types differ (unit and string), so a swap would fail to compile.
      this.newUserFunc = getNewUser;
      this.getUserFunc = getUser;
      this.userLockoutFunc = getUserLockout;
      this.usersFunc = getUsers;
      // loadCertificates and loadServerKeys both take lists of strings but return different
      // element types, so the compiler catches a swap between them.
      this.loadCertificatesFunc = loadCertificates;
      this.loadPublicKeysFunc = loadPublicKeys;
      this.loadServerKeysFunc = loadServerKeys;
      this.lockoutUsersFunc = lockoutUsers;
      this.parsePublicKeyFunc = parsePublicKey;
      this.removeUserFunc = removeUser;
      this.resetConfigFunc = resetConfiguration;
      // saveConfigYaml and updateLicense both take a string but differ in their Ok type, so the
      // compiler catches a mix-up between them too.
      this.saveConfigYamlFunc = saveConfigYaml;
      this.saveFtpEndpointFunc = saveFtpEndpointConfiguration;
      this.saveProtectionFunc = saveProtectionConfiguration;
      this.saveSshEndpointFunc = saveSshEndpointConfiguration;
      this.saveLoggingFunc = saveLoggingSection;
      this.saveSshAlgosFunc = saveSshAlgos;
      this.saveSshKeysFunc = saveSshKeys;
      this.saveSshSectionFunc = saveSshSection;
      this.saveSshShellFunc = saveSshShellConfig;
      this.saveUserConfigFunc = saveUserConfiguration;
      this.updateLicenseFunc = updateLicense;
      // serviceAction is the final parameter and field, matching Field index 40.
      this.serviceActionFunc = serviceAction;
    }

    /// <summary>
    /// Formats the record with F#'s structured "%+A" printer. The function-valued fields print as
    /// opaque function values rather than anything about what they do, so the output shows the
    /// record's shape, not its behaviour.
    /// </summary>
    public override string ToString()
    {
      // Builds a PrintfFormat that takes an IServerAuthenticated and returns a string, turns it
      // into a function with PrintFormatToString, and applies that function to this instance. The
      // format object is created anew on every call.
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<IServerAuthenticated, string>>(new PrintfFormat<FSharpFunc<IServerAuthenticated, string>, Unit, string, string, IServerAuthenticated>("%+A")).Invoke(this);
    }
}
