/*
 * Builds the function objects that back the server's configuration operations: parsing one SSH
 * public key from PEM text, looking up a user's logon history, resetting or validating the YAML
 * configuration, and saving FTP or SSH endpoint settings. Each class holds its captured
 * dependencies in fields and does its work in Invoke, returning an F# async. The save paths run in
 * a fixed order: read the current endpoints from the server-wide config, capture them in a
 * try-save function, let withConfigRepo supply the IConfigRepo, then apply the result to the
 * model. The small return* and doNothing classes are async bodies that complete at once with a
 * value fixed when they were built.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Text;
using FluentValidation;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.WA.Shared;
using Rebex.DorviFen.WA.Shared.ServerConfiguration;
using Rebex.SftpServer.Config.YamlConfig;
using FtpSaveAsync = Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel, Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel>>;
using SshSaveAsync = Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel, Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel>>;

namespace Rebex.DorviFen.WA.Server.Impl
{
    public static partial class CommonV2
    {
        internal sealed partial class parseSshPublicKey : FSharpFunc<Unit, FSharpAsync<FSharpResult<PublicKeyModel, string>>>
        {
            /// <summary>
            /// Gets the result before any async runs: the text in jotmb is parsed now, and the
            /// returned async only hands back the Ok or Error value already chosen.
            /// </summary>
            public override FSharpAsync<FSharpResult<PublicKeyModel, string>> Invoke(Unit unitVar)
            {
                // The PEM reader takes bytes, so the text is encoded as UTF-8 and read through a
                // span over that array.
                byte[] array = Encoding.UTF8.GetBytes(this.jotmb);
                // Every PEM object in the text is read, then kept only if it is a PublicKey; a
                // read failure or a type mismatch arrives as an Error string.
                FSharpResult<PublicKey[], string> fSharpResult = PemObjects.ofType<PublicKey[]>(Pem.readAll(new ReadOnlySpan<byte>(array)));
                FSharpResult<PublicKeyModel, string> fSharpResult2;
                if (fSharpResult.Tag == FSharpResult<PublicKey[], string>.Tags.Ok)
                {
                    PublicKey[] resultValue = fSharpResult.ResultValue;
                    // Zero keys is an Error, not an empty Ok, so callers never get a model without
                    // a key behind it.
                    if (resultValue.Length == 0)
                    {
                        fSharpResult2 = FSharpResult<PublicKeyModel, string>.NewError("No key found.");
                        return AsyncPrimitives.MakeAsync<FSharpResult<PublicKeyModel, string>>(new returnParseError(fSharpResult2));
                    }
                    // Two or more keys are rejected outright rather than using the first, so one
                    // pasted block must hold exactly one key.
                    if (resultValue.Length > 1)
                    {
                        fSharpResult2 = FSharpResult<PublicKeyModel, string>.NewError("Multiple keys are not supported (yet).");
                        return AsyncPrimitives.MakeAsync<FSharpResult<PublicKeyModel, string>>(new returnMultipleKeysError(fSharpResult2));
                    }
                    // Only the single-key case reaches this point, so resultValue[0] always
                    // exists.
                    fSharpResult2 = FSharpResult<PublicKeyModel, string>.NewOk(ModelMapping.PublicKeyModel.fromPublicKey(resultValue[0]));
                    return AsyncPrimitives.MakeAsync<FSharpResult<PublicKeyModel, string>>(new returnParsedKey(fSharpResult2));
                }
                // The parser's own message is passed through unchanged as the Error text.
                string errorValue = fSharpResult.ErrorValue;
                fSharpResult2 = FSharpResult<PublicKeyModel, string>.NewError(errorValue);
                return AsyncPrimitives.MakeAsync<FSharpResult<PublicKeyModel, string>>(new returnParseError(fSharpResult2));
            }
        }

        /// <summary>
        /// Async body that completes its activation with the stored result. returnParsedKey and
        /// returnParseError behave the same way, and which class is used depends only on the branch
        /// taken in parseSshPublicKey.
        /// </summary>
        [Serializable]
        internal sealed class returnMultipleKeysError : FSharpFunc<AsyncActivation<FSharpResult<PublicKeyModel, string>>, AsyncReturn>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpResult<PublicKeyModel, string> result;

            [DebuggerNonUserCode]
            internal returnMultipleKeysError(FSharpResult<PublicKeyModel, string> result)
            {
                this.result = result;
            }

            public override AsyncReturn Invoke(AsyncActivation<FSharpResult<PublicKeyModel, string>> ctxt)
            {
                return AsyncActivation<FSharpResult<PublicKeyModel, string>>.Success(ctxt, this.result);
            }
        }

        /// <summary>
        /// Completes the async with the Ok result that holds the mapped key model.
        /// </summary>
        [Serializable]
        internal sealed class returnParsedKey : FSharpFunc<AsyncActivation<FSharpResult<PublicKeyModel, string>>, AsyncReturn>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpResult<PublicKeyModel, string> result;

            [DebuggerNonUserCode]
            internal returnParsedKey(FSharpResult<PublicKeyModel, string> result)
            {
                this.result = result;
            }

            public override AsyncReturn Invoke(AsyncActivation<FSharpResult<PublicKeyModel, string>> ctxt)
            {
                return AsyncActivation<FSharpResult<PublicKeyModel, string>>.Success(ctxt, this.result);
            }
        }

        /// <summary>
        /// Completes the async with an Error result: either the "No key found." message or the
        /// parser's own error text.
        /// </summary>
        [Serializable]
        internal sealed class returnParseError : FSharpFunc<AsyncActivation<FSharpResult<PublicKeyModel, string>>, AsyncReturn>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpResult<PublicKeyModel, string> result;

            [DebuggerNonUserCode]
            internal returnParseError(FSharpResult<PublicKeyModel, string> result)
            {
                this.result = result;
            }

            public override AsyncReturn Invoke(AsyncActivation<FSharpResult<PublicKeyModel, string>> ctxt)
            {
                return AsyncActivation<FSharpResult<PublicKeyModel, string>>.Success(ctxt, this.result);
            }
        }

        /// <summary>
        /// Resolves WaDbContext from services on each call and calls hasUserLoggedInEver with the
        /// user name. That call runs synchronously inside Invoke, before the returned async is
        /// started. The async itself is a delayed doNothing that just completes with unit.
        /// </summary>
        [Serializable]
        internal sealed class updateLastLogonForUser : FSharpFunc<string, FSharpAsync<Unit>>
        {
            public AppServices services;

            [DebuggerNonUserCode]
            internal updateLastLogonForUser(AppServices services)
            {
                this.services = services;
            }

            public override FSharpAsync<Unit> Invoke(string username)
            {
                WaDbContext waDbContext = this.services.getService<WaDbContext>();
                bool b = waDbContext.hasUserLoggedInEver(username);
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(doNothing.Instance);
            }
        }

        /// <summary>
        /// Completes a unit-typed async; unit is passed as null, which is how F# represents the
        /// unit value at runtime.
        /// </summary>
        [Serializable]
        internal sealed class returnUnit : FSharpFunc<AsyncActivation<Unit>, AsyncReturn>
        {
            [DebuggerNonUserCode]
            internal returnUnit()
            {
            }

            public override AsyncReturn Invoke(AsyncActivation<Unit> ctxt)
            {
                return AsyncActivation<Unit>.Success(ctxt, null);
            }

            /// <summary>
            /// Holds no state, so one shared instance serves every caller.
            /// </summary>
            internal static readonly returnUnit Instance = new returnUnit();
        }

        /// <summary>
        /// Delay callback that builds an async which finishes at once with unit, through
        /// returnUnit.
        /// </summary>
        [Serializable]
        internal sealed class doNothing : FSharpFunc<Unit, FSharpAsync<Unit>>
        {
            [DebuggerNonUserCode]
            internal doNothing()
            {
            }

            public override FSharpAsync<Unit> Invoke(Unit unitVar)
            {
                return AsyncPrimitives.MakeAsync<Unit>(returnUnit.Instance);
            }

            internal static readonly doNothing Instance = new doNothing();
        }

        /// <summary>
        /// Holds the IConfigRepo given at construction and passes each reset option to
        /// ServerConfiguration.resetConfiguration; the async yields an optional string.
        /// </summary>
        [Serializable]
        internal sealed class resetConfiguration : FSharpFunc<ResetConfigurationOption, FSharpAsync<FSharpOption<string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IConfigRepo configRepo;

            [DebuggerNonUserCode]
            internal resetConfiguration(IConfigRepo configRepo)
            {
                this.configRepo = configRepo;
            }

            public override FSharpAsync<FSharpOption<string>> Invoke(ResetConfigurationOption option)
            {
                return ServerConfiguration.resetConfiguration(this.configRepo, option);
            }
        }

        /// <summary>
        /// Holds an injected validator and checks the YAML text with
        /// ServerConfiguration.validateYamlConfiguration, giving Ok unit or an Error message.
        /// </summary>
        [Serializable]
        internal sealed class validateYamlConfiguration : FSharpFunc<string, FSharpAsync<FSharpResult<Unit, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IValidator<ServerConfigurationYaml> validator;

            [DebuggerNonUserCode]
            internal validateYamlConfiguration(IValidator<ServerConfigurationYaml> validator)
            {
                this.validator = validator;
            }

            public override FSharpAsync<FSharpResult<Unit, string>> Invoke(string yaml)
            {
                return ServerConfiguration.validateYamlConfiguration(this.validator, yaml);
            }
        }

        /// <summary>
        /// Saves FTP settings against the FTP endpoints that are configured at the time Invoke
        /// runs.
        /// </summary>
        [Serializable]
        internal sealed class saveFtpSettings : FSharpFunc<FtpSettingsModel, FtpSaveAsync>
        {
            public AppServices services;

            [DebuggerNonUserCode]
            internal saveFtpSettings(AppServices services)
            {
                this.services = services;
            }

            public override FtpSaveAsync Invoke(FtpSettingsModel model)
            {
                // A null endpoint list becomes an empty array, so trySaveFtpSettings never holds
                // null.
                EndPoint[] value = ServerWideConfigOps.ftpEndPoints(this.services.getService<IServerWideConfig>()) ?? Array.Empty<EndPoint>();
                // withConfigRepo gets the try-save function and returns a function of the model,
                // which is then applied to the model. The endpoints are read before the save, so
                // the check uses the endpoints as they stand at that moment.
                return saveFtpSettingsWithConfigRepo.Instance.Invoke(this.services, new trySaveFtpSettings(value)).Invoke(model);
            }
        }

        /// <summary>
        /// Stateless two-argument adapter that passes services and the repo-taking action to
        /// CommonV2.withConfigRepo; a single shared Instance is used.
        /// </summary>
        [Serializable]
        internal sealed class saveFtpSettingsWithConfigRepo :
          OptimizedClosures.FSharpFunc<AppServices, FSharpFunc<IConfigRepo, FSharpFunc<FtpSettingsModel, FtpSaveAsync>>, FSharpFunc<FtpSettingsModel, FtpSaveAsync>>
        {
            [DebuggerNonUserCode]
            internal saveFtpSettingsWithConfigRepo()
            {
            }

            public override FSharpFunc<FtpSettingsModel, FtpSaveAsync> Invoke(AppServices services, FSharpFunc<IConfigRepo, FSharpFunc<FtpSettingsModel, FtpSaveAsync>> action)
            {
                return CommonV2.withConfigRepo<FSharpFunc<FtpSettingsModel, FtpSaveAsync>>(services, action);
            }

            internal static readonly saveFtpSettingsWithConfigRepo Instance = new saveFtpSettingsWithConfigRepo();
        }

        /// <summary>
        /// Combines the endpoints captured at construction with the repo and model passed at call
        /// time, and hands all three to ServerConfiguration.trySaveFtpConfig. Both Ok and Error
        /// carry an FtpSettingsModel.
        /// </summary>
        [Serializable]
        internal sealed class trySaveFtpSettings : OptimizedClosures.FSharpFunc<IConfigRepo, FtpSettingsModel, FtpSaveAsync>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public EndPoint[] endPoints;

            [DebuggerNonUserCode]
            internal trySaveFtpSettings(EndPoint[] endPoints)
            {
                this.endPoints = endPoints;
            }

            public override FtpSaveAsync Invoke(IConfigRepo configRepo, FtpSettingsModel m)
            {
                return ServerConfiguration.trySaveFtpConfig(this.endPoints, configRepo, m);
            }
        }

        /// <summary>
        /// SSH counterpart of saveFtpSettings, using the SSH endpoints and SSH model types.
        /// </summary>
        [Serializable]
        internal sealed class saveSshSettings : FSharpFunc<SshEndpointConfigurationModel, SshSaveAsync>
        {
            public AppServices services;

            [DebuggerNonUserCode]
            internal saveSshSettings(AppServices services)
            {
                this.services = services;
            }

            public override SshSaveAsync Invoke(SshEndpointConfigurationModel model)
            {
                // A null SSH endpoint list also becomes an empty array before it is captured.
                EndPoint[] value = ServerWideConfigOps.sshEndPoints(this.services.getService<IServerWideConfig>()) ?? Array.Empty<EndPoint>();
                // Same order as the FTP path: capture the endpoints, let withConfigRepo supply the
                // repo, then apply the result to the model.
                return saveSshSettingsWithConfigRepo.Instance.Invoke(this.services, new trySaveSshSettings(value)).Invoke(model);
            }
        }

        /// <summary>
        /// Stateless adapter to withConfigRepo for the SSH endpoint model; one shared Instance.
        /// </summary>
        [Serializable]
        internal sealed class saveSshSettingsWithConfigRepo :
          OptimizedClosures.FSharpFunc<AppServices, FSharpFunc<IConfigRepo, FSharpFunc<SshEndpointConfigurationModel, SshSaveAsync>>, FSharpFunc<SshEndpointConfigurationModel, SshSaveAsync>>
        {
            [DebuggerNonUserCode]
            internal saveSshSettingsWithConfigRepo()
            {
            }

            public override FSharpFunc<SshEndpointConfigurationModel, SshSaveAsync> Invoke(AppServices services, FSharpFunc<IConfigRepo, FSharpFunc<SshEndpointConfigurationModel, SshSaveAsync>> action)
            {
                return CommonV2.withConfigRepo<FSharpFunc<SshEndpointConfigurationModel, SshSaveAsync>>(services, action);
            }

            internal static readonly saveSshSettingsWithConfigRepo Instance = new saveSshSettingsWithConfigRepo();
        }

        /// <summary>
        /// Forwards the captured endpoints, the supplied repo and the model to
        /// ServerConfiguration.trySaveSshConfig; both Ok and Error carry an
        /// SshEndpointConfigurationModel.
        /// </summary>
        [Serializable]
        internal sealed class trySaveSshSettings : OptimizedClosures.FSharpFunc<IConfigRepo, SshEndpointConfigurationModel, SshSaveAsync>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public EndPoint[] endPoints;

            [DebuggerNonUserCode]
            internal trySaveSshSettings(EndPoint[] endPoints)
            {
                this.endPoints = endPoints;
            }

            public override SshSaveAsync Invoke(IConfigRepo configRepo, SshEndpointConfigurationModel m)
            {
                return ServerConfiguration.trySaveSshConfig(this.endPoints, configRepo, m);
            }
        }
    }
}
