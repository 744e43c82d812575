/*
 * Validates and stores edits to sections of a server's YAML configuration, stores raw YAML text,
 * and creates certificate files. Each public Update method passes the config service, a section
 * validator, a section-to-YAML applier and the model to puerb. UpdateSection, BindValidation,
 * SaveValidatedModel and BindSave chain these as F# async steps. The model is validated first and
 * stops with Error if it is not ok; otherwise a ServerConfigurationYaml is built from
 * configService.hqcmd.fyoah, the model is applied to it, and configService.avnpi is awaited.
 * SaveYaml parses and validates YAML text, writes it to dswow.csvmv, and turns any exception into
 * an Error string through HandleConfigurationError. SelfSignedCertificate checks a subject, passes
 * it to zkomd.vzjvn, and writes the result as a PKCS#12 file under dswow.znzxe, with failures
 * carried in the returned data.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

namespace zalbenor {
[Microsoft.FSharp.Core.RequireQualifiedAccessAttribute()]
[Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
public static partial class ConfigurationUpdates
{
    /// <summary>
    /// Builds the update for the FTP section. The endpoints array is captured in a new
    /// ValidateFtpSettings on each call, so the validator works against exactly the endpoints the
    /// caller passes. The shared ApplyFtpSettings singleton is the applier. The result carries an
    /// FtpSettingsModel in both its Ok and Error cases, so the caller receives a model either way.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1})]
    public static Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel, Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel>> UpdateFtpSettings(System.Net.EndPoint[] endpoints, zuqoy configService, Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel model)
    {
        return
        puerb<Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel>(
            configService,
            new ConfigurationUpdates.ValidateFtpSettings(endpoints),
            ConfigurationUpdates.ApplyFtpSettings.Instance,
            model);
    }

    /// <summary>
    /// Builds the update for the SSH endpoint section in the same way as UpdateFtpSettings. The
    /// caller's endpoints are captured in a fresh ValidateSshEndpoint, and the stateless
    /// ApplySshEndpoint singleton writes the section into the YAML.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1})]
    public static Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel, Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel>> UpdateSshEndpoint(System.Net.EndPoint[] endpoints, zuqoy configService, Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel model)
    {
        return
        puerb<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel>(
            configService,
            new ConfigurationUpdates.ValidateSshEndpoint(endpoints),
            ConfigurationUpdates.ApplySshEndpoint.Instance,
            model);
    }

    /// <summary>
    /// Builds the logging-section update. The validator needs no extra input, so both the validator
    /// and the applier are shared singleton closures and only configService and the model vary
    /// between calls.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1})]
    public static Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel, Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel>> UpdateLogging(zuqoy configService, Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel model)
    {
        return
        puerb<Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel>(
            configService,
            ConfigurationUpdates.ValidateLogging.Instance,
            ConfigurationUpdates.ApplyLogging.Instance,
            model);
    }

    /// <summary>
    /// Builds the IP filter update from the ValidateIPFilter and ApplyIPFilter singletons. The
    /// applier replaces yaml.IPFilter as a whole rather than merging into it.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1})]
    public static Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel, Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel>> UpdateIPFilter(zuqoy configService, Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel model)
    {
        return
        puerb<Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel>(
            configService,
            ConfigurationUpdates.ValidateIPFilter.Instance,
            ConfigurationUpdates.ApplyIPFilter.Instance,
            model);
    }

    /// <summary>
    /// Builds the SSH algorithms update from stateless validator and applier singletons, following
    /// the same pattern as UpdateLogging.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1})]
    public static Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel, Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel>> UpdateSshAlgorithms(zuqoy configService, Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel model)
    {
        return
        puerb<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel>(
            configService,
            ConfigurationUpdates.ValidateSshAlgorithms.Instance,
            ConfigurationUpdates.ApplySshAlgorithms.Instance,
            model);
    }

    /// <summary>
    /// Builds the SSH keys update. Its validator delegates to Validation.noValidateAsync instead of
    /// an fbizt check, and ApplySshKeys hands the model and YAML to rbtau.yrsto.mdwxn.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1})]
    public static Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel, Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel>> UpdateSshKeys(zuqoy configService, Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel model)
    {
        return
        puerb<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel>(
            configService,
            ConfigurationUpdates.ValidateSshKeys.Instance,
            ConfigurationUpdates.ApplySshKeys.Instance,
            model);
    }

    /// <summary>
    /// Builds the SSH section update from ValidateSshSection, which calls fbizt.fcvxt, and
    /// ApplySshSection, which calls rbtau.yrsto.haepg.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1})]
    public static Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel, Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel>> UpdateSshSection(zuqoy configService, Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel model)
    {
        return
        puerb<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel>(
            configService,
            ConfigurationUpdates.ValidateSshSection.Instance,
            ConfigurationUpdates.ApplySshSection.Instance,
            model);
    }

    /// <summary>
    /// Builds the SSH shell update. Like UpdateSshKeys, its validator goes through
    /// Validation.noValidateAsync.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1})]
    public static Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel, Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel>> UpdateSshShell(zuqoy configService, Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel model)
    {
        return
        puerb<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel>(
            configService,
            ConfigurationUpdates.ValidateSshShell.Instance,
            ConfigurationUpdates.ApplySshShell.Instance,
            model);
    }

    /// <summary>
    /// Builds the users-section update from ValidateUsers, which calls fbizt.fpbcf, and ApplyUsers,
    /// which calls rbtau.yrsto.vebei.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1})]
    public static Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel, Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel>> UpdateUsers(zuqoy configService, Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel model)
    {
        return
        puerb<Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel>(
            configService,
            ConfigurationUpdates.ValidateUsers.Instance,
            ConfigurationUpdates.ApplyUsers.Instance,
            model);
    }

    /// <summary>
    /// Maps an exception raised while parsing, validating or writing YAML text to an
    /// already-completed async Error string, so callers receive a Result rather than an exception.
    /// There are three cases: a YAML exception wrapping a SerializationException, any other YAML
    /// exception, and any other exception.
    /// </summary>
    internal static Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> HandleConfigurationError(System.Exception exception)
    {
        YamlDotNet.Core.YamlException yamlException = exception as YamlDotNet.Core.YamlException;
        Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string> result;
        // YamlException is checked first because the useful message may sit in its InnerException
        // rather than in the exception itself.
        if (yamlException != null)
        {
            // When serialization fails inside YAML processing, only the inner
            // SerializationException's Message is reported, without the YAML exception's own text.
            System.Runtime.Serialization.SerializationException serializationException = yamlException.InnerException as System.Runtime.Serialization.SerializationException;
            if (serializationException != null)
            {
                result = Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>.NewError(serializationException.Message);
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>(new ConfigurationUpdates.ReturnSerializationError(result));
            }
            string msg;
            // With no inner exception there is nothing to append, so the YAML exception's ToString
            // is used. That string includes the exception type, its message and its stack trace.
            if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<System.Exception>(yamlException.InnerException, null))
            {
                msg = yamlException.ToString();
            }
            else
            {
                // Otherwise the message is the YAML exception's text, then ": ", then the inner
                // exception's Message. For example, an inner message "bad value" gives "<yaml
                // exception text>: bad value".
                msg =
                Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(
                    new Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<YamlDotNet.Core.YamlException, string>>("%P(): %P()", new object[]{yamlException, yamlException.InnerException.Message}, null));
            }
            result = Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>.NewError(msg);
            return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>(new ConfigurationUpdates.ReturnYamlError(result));
        }
        // A non-YAML exception contributes only its Message. Its type and stack trace are dropped.
        result = Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>.NewError(exception.Message);
        return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>(new ConfigurationUpdates.ReturnGenericError(result));
    }

    /// <summary>
    /// Continuation that runs after validation. It receives the validated model and either returns
    /// it as Error or writes the captured model into a fresh YAML configuration and awaits
    /// configService.avnpi. It is generic over any IValidatable section model, so one class serves
    /// every Update method.
    /// </summary>
    [System.Serializable()]
    internal sealed class SaveValidatedModel<TModel> : Microsoft.FSharp.Core.FSharpFunc<TModel, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>> where TModel : Rebex.DorviFen.WA.Shared.IValidatable
    {
        /// <summary>
        /// Config service used both to read the current configuration (hqcmd) and to store the
        /// updated YAML (avnpi).
        /// </summary>
        public zuqoy configService;
        /// <summary>
        /// Curried applier: it takes a section model, then a ServerConfigurationYaml, and mutates
        /// the YAML in place.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<TModel, Microsoft.FSharp.Core.FSharpFunc<Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, Microsoft.FSharp.Core.Unit>> applyToYaml;
        /// <summary>
        /// Model captured when the closure is built. This is the value handed to applyToYaml, while
        /// the validated model from Invoke is the one returned.
        /// </summary>
        public TModel model;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal SaveValidatedModel(zuqoy configService, Microsoft.FSharp.Core.FSharpFunc<TModel, Microsoft.FSharp.Core.FSharpFunc<Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, Microsoft.FSharp.Core.Unit>> applyToYaml, TModel model)
        {
            this.configService = configService;
            this.applyToYaml = applyToYaml;
            this.model = model;
        }

        /// <summary>
        /// Runs in sequence: check isOk, check the configuration, build the YAML, apply, store,
        /// return. The "Configuration is missing" exception is thrown synchronously from here, so
        /// it surfaces as a failure of the surrounding async.
        /// </summary>
        public override Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>> Invoke(TModel validatedModel)
        {
            TModel e = validatedModel;
            Microsoft.FSharp.Core.FSharpResult<TModel, TModel> r;
            // A model that failed validation returns at once as Error carrying the model the
            // validator produced. No configuration is read and nothing is stored on this branch.
            if (!e.isOk)
            {
                r = Microsoft.FSharp.Core.FSharpResult<TModel, TModel>.NewError(validatedModel);
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>(new ConfigurationUpdates.ReturnInvalidModel<TModel>(r));
            }
            ajjqv configuration = this.configService.hqcmd;
            // When hqcmd reports qjdkk there is no base to build the YAML from, so the update
            // aborts by throwing instead of returning Error.
            if (configuration.qjdkk)
            {
                throw new System.Exception("Configuration is missing");
            }
            // The YAML is built from configService.hqcmd.fyoah. hqcmd is read again here rather
            // than through the configuration local, so both reads must see the same configuration
            // for the qjdkk check to cover this one.
            Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml = new Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml(this.configService.hqcmd.fyoah);
            // InvokeFast applies the curried applier to both arguments in a single call, so
            // applyToYaml never creates a partially applied intermediate closure.
            Microsoft.FSharp.Core.FSharpFunc<TModel, Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.applyToYaml, this.model, yaml);
            // avnpi(yaml) is called at this point, so its task is already running before the
            // returned async is started. AwaitTask only waits for it, and a faulted task fails the
            // async.
            Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.Unit> save = Microsoft.FSharp.Control.FSharpAsync.AwaitTask(this.configService.avnpi(yaml));
            // Runs only after the store step completes and turns that completion into Ok of the
            // validated model.
            Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>> thunk =
            new ConfigurationUpdates.ReturnSavedModel<TModel>(validatedModel);
            // Sequences the store and the Ok result. If the awaited store fails, the continuation
            // is skipped and no Ok is produced.
            return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>(new ConfigurationUpdates.BindSave<TModel>(save, thunk));
        }
    }

    /// <summary>
    /// Async body that binds the validation async to the continuation. Running it starts validation
    /// and passes the resulting model to SaveValidatedModel.
    /// </summary>
    [System.Serializable()]
    internal sealed class BindValidation<TModel> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>, Microsoft.FSharp.Control.AsyncReturn> where TModel : Rebex.DorviFen.WA.Shared.IValidatable
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Control.FSharpAsync<TModel> validation;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<TModel, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>> continuation;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal BindValidation(Microsoft.FSharp.Control.FSharpAsync<TModel> validation, Microsoft.FSharp.Core.FSharpFunc<TModel, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>> continuation)
        {
            this.validation = validation;
            this.continuation = continuation;
        }

        public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>> ctxt)
        {
            // Bind runs validation within the caller's activation context and feeds its result to
            // the continuation. A validation exception propagates without the continuation ever
            // running.
            return Microsoft.FSharp.Control.AsyncPrimitives.Bind<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>, TModel>(ctxt, this.validation, this.continuation);
        }
    }

    /// <summary>
    /// Unit-taking closure that holds everything needed for one section update. Invoking it builds
    /// the validate-then-store pipeline, so the work is described here and performed only when the
    /// returned async runs.
    /// </summary>
    [System.Serializable()]
    internal sealed class UpdateSection<TModel> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>> where TModel : Rebex.DorviFen.WA.Shared.IValidatable
    {
        public zuqoy configService;
        public Microsoft.FSharp.Core.FSharpFunc<TModel, Microsoft.FSharp.Control.FSharpAsync<TModel>> validate;
        public Microsoft.FSharp.Core.FSharpFunc<TModel, Microsoft.FSharp.Core.FSharpFunc<Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, Microsoft.FSharp.Core.Unit>> applyToYaml;
        public TModel model;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal UpdateSection(zuqoy configService, Microsoft.FSharp.Core.FSharpFunc<TModel, Microsoft.FSharp.Control.FSharpAsync<TModel>> validate, Microsoft.FSharp.Core.FSharpFunc<TModel, Microsoft.FSharp.Core.FSharpFunc<Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, Microsoft.FSharp.Core.Unit>> applyToYaml, TModel model)
        {
            this.configService = configService;
            this.validate = validate;
            this.applyToYaml = applyToYaml;
            this.model = model;
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>> Invoke(Microsoft.FSharp.Core.Unit unitVar)
        {
            // The validator is called now. Task-based validators such as ValidateFtpSettings
            // therefore start their work at this point, while the validation async itself is
            // awaited only after the returned async starts.
            Microsoft.FSharp.Control.FSharpAsync<TModel> validation = this.validate.Invoke(this.model);
            Microsoft.FSharp.Core.FSharpFunc<TModel, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>> thunk =
            new ConfigurationUpdates.SaveValidatedModel<TModel>(this.configService, this.applyToYaml, this.model);
            // Wraps the bind in an async so the caller gets a single async that yields
            // Result<TModel, TModel>.
            return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>(new ConfigurationUpdates.BindValidation<TModel>(validation, thunk));
        }
    }

    /// <summary>
    /// Async body that completes immediately with the stored Error result. It lets a plain value be
    /// returned from an async continuation.
    /// </summary>
    [System.Serializable()]
    internal sealed class ReturnInvalidModel<TModel> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>, Microsoft.FSharp.Control.AsyncReturn> where TModel : Rebex.DorviFen.WA.Shared.IValidatable
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpResult<TModel, TModel> result;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ReturnInvalidModel(Microsoft.FSharp.Core.FSharpResult<TModel, TModel> result)
        {
            this.result = result;
        }

        public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>> ctxt)
        {
            return Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>.Success(ctxt, this.result);
        }
    }

    /// <summary>
    /// Async body that completes immediately with its stored Result&lt;TModel, TModel&gt;, in the
    /// same way as ReturnInvalidModel.
    /// </summary>
    [System.Serializable()]
    internal sealed class ReturnSectionResult<TModel> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>, Microsoft.FSharp.Control.AsyncReturn> where TModel : Rebex.DorviFen.WA.Shared.IValidatable
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpResult<TModel, TModel> result;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ReturnSectionResult(Microsoft.FSharp.Core.FSharpResult<TModel, TModel> result)
        {
            this.result = result;
        }

        public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>> ctxt)
        {
            return Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>.Success(ctxt, this.result);
        }
    }

    /// <summary>
    /// Continuation run after the store step succeeds. It ignores its unit argument and wraps the
    /// model in Ok.
    /// </summary>
    [System.Serializable()]
    internal sealed class ReturnSavedModel<TModel> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>> where TModel : Rebex.DorviFen.WA.Shared.IValidatable
    {
        public TModel model;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ReturnSavedModel(TModel model)
        {
            this.model = model;
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>> Invoke(Microsoft.FSharp.Core.Unit _arg2)
        {
            // The Ok carries the model passed in from SaveValidatedModel, which is the validated
            // model rather than the one captured for applying.
            Microsoft.FSharp.Core.FSharpResult<TModel, TModel> r = Microsoft.FSharp.Core.FSharpResult<TModel, TModel>.NewOk(this.model);
            return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>(new ConfigurationUpdates.ReturnSavedResult<TModel>(r));
        }
    }

    /// <summary>
    /// Async body that completes at once with the Ok result built by ReturnSavedModel.
    /// </summary>
    [System.Serializable()]
    internal sealed class ReturnSavedResult<TModel> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>, Microsoft.FSharp.Control.AsyncReturn> where TModel : Rebex.DorviFen.WA.Shared.IValidatable
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpResult<TModel, TModel> result;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ReturnSavedResult(Microsoft.FSharp.Core.FSharpResult<TModel, TModel> result)
        {
            this.result = result;
        }

        public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>> ctxt)
        {
            return Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>.Success(ctxt, this.result);
        }
    }

    /// <summary>
    /// Async body that binds the awaited store operation to the continuation that yields Ok.
    /// </summary>
    [System.Serializable()]
    internal sealed class BindSave<TModel> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>, Microsoft.FSharp.Control.AsyncReturn> where TModel : Rebex.DorviFen.WA.Shared.IValidatable
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.Unit> save;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>> continuation;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal BindSave(Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.Unit> save, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>>> continuation)
        {
            this.save = save;
            this.continuation = continuation;
        }

        public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>> ctxt)
        {
            // The continuation runs only after the store async completes successfully, so Ok is
            // never reported for a store that failed.
            return Microsoft.FSharp.Control.AsyncPrimitives.Bind<Microsoft.FSharp.Core.FSharpResult<TModel, TModel>, Microsoft.FSharp.Core.Unit>(ctxt, this.save, this.continuation);
        }
    }

    /// <summary>
    /// Unit-taking closure for a configuration reset. It calls configService.kuirk with a flag
    /// derived from the option, and passes that result together with ToOption to sbecs.orloc.
    /// </summary>
    [System.Serializable()]
    internal sealed class ResetConfiguration : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpOption<string>>>
    {
        public zuqoy configService;
        public Rebex.DorviFen.WA.Shared.ResetConfigurationOption option;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ResetConfiguration(zuqoy configService, Rebex.DorviFen.WA.Shared.ResetConfigurationOption option)
        {
            this.configService = configService;
            this.option = option;
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpOption<string>> Invoke(Microsoft.FSharp.Core.Unit unitVar)
        {
            // Only the union case with tag 1 clears fullReset. Tag 0 and any other case pass true
            // to kuirk.
            bool fullReset = this.option.Tag != 1;
            // kuirk(fullReset) is evaluated here, when the closure is invoked, before sbecs.orloc
            // receives it along with the ToOption mapping.
            return
            sbecs.orloc<string, Microsoft.FSharp.Core.FSharpOption<string>>(
                ConfigurationUpdates.ToOption.Instance, this.configService.kuirk(fullReset));
        }
    }

    /// <summary>
    /// Converts a string that may be null into an F# option, turning the .NET null convention into
    /// None.
    /// </summary>
    [System.Serializable()]
    internal sealed class ToOption : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<string>>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ToOption()
        {
        }

        public override Microsoft.FSharp.Core.FSharpOption<string> Invoke(string value)
        {
            // A null string becomes None, which F# represents as a null FSharpOption reference.
            // Any non-null string, including an empty one, becomes Some.
            if (value == null)
            {
                return null;
            }

            return Microsoft.FSharp.Core.FSharpOption<string>.Some(value);
        }

        internal static readonly ConfigurationUpdates.ToOption Instance = new ConfigurationUpdates.ToOption();
    }

    /// <summary>
    /// Exception filter for TryWith. Returning Some means the exception is handled by the async
    /// that HandleConfigurationError produces.
    /// </summary>
    [System.Serializable()]
    internal sealed class HandleError : Microsoft.FSharp.Core.FSharpFunc<System.Exception, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>>>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal HandleError()
        {
        }

        public override Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>> Invoke(System.Exception x)
        {
            // Some is returned for every exception, so no exception escapes SaveYaml. Each one
            // becomes an Error string.
            return Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>>.Some(ConfigurationUpdates.HandleConfigurationError(x));
        }

        internal static readonly ConfigurationUpdates.HandleError Instance = new ConfigurationUpdates.HandleError();
    }

    /// <summary>
    /// Async body that runs the delayed parse-validate-write computation under TryWith with
    /// HandleError, making any exception a Result.Error.
    /// </summary>
    [System.Serializable()]
    internal sealed class TryValidateAndSave : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>, Microsoft.FSharp.Control.AsyncReturn>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> computation;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal TryValidateAndSave(Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> computation)
        {
            this.computation = computation;
        }

        public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> ctxt)
        {
            // TryWith catches exceptions thrown while running the computation, including those
            // from its continuations, and resumes the caller with the handler's result.
            return Microsoft.FSharp.Control.AsyncPrimitives.TryWith<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>(ctxt, this.computation, ConfigurationUpdates.HandleError.Instance);
        }
    }

    /// <summary>
    /// Unit-taking closure that checks YAML text and writes it to disk, returning Ok unit on
    /// success and Error with a message otherwise.
    /// </summary>
    [System.Serializable()]
    internal sealed class SaveYaml : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>>
    {
        public FluentValidation.IValidator<Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml> validator;
        public string yamlText;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal SaveYaml(FluentValidation.IValidator<Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml> validator, string yamlText)
        {
            this.validator = validator;
            this.yamlText = yamlText;
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> Invoke(Microsoft.FSharp.Core.Unit unitVar)
        {
            // Delay defers ValidateYaml.Invoke until the async runs. Parsing therefore happens
            // inside the TryWith added below. Without it, a parse exception would be thrown while
            // the pipeline was still being built and would reach the caller uncaught.
            Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> computation =
            Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>(new ConfigurationUpdates.ValidateYaml(this.validator, this.yamlText));
            // Wraps the delayed computation so that parse, validation and write failures all pass
            // through HandleConfigurationError.
            return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>(new ConfigurationUpdates.TryValidateAndSave(
            computation));
        }
    }

    /// <summary>
    /// Parses the YAML text, starts validation on the parsed object, and binds the outcome to
    /// WriteValidYaml, which decides between reporting errors and writing the file.
    /// </summary>
    [System.Serializable()]
    internal sealed class ValidateYaml : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>>
    {
        public FluentValidation.IValidator<Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml> validator;
        public string yamlText;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ValidateYaml(FluentValidation.IValidator<Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml> validator,
                       string yamlText)
        {
            this.validator = validator;
            this.yamlText = yamlText;
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> Invoke(Microsoft.FSharp.Core.Unit unitVar)
        {
            // The text is parsed by oktjz.hjssq with false as its second argument. Any exception
            // it throws reaches HandleConfigurationError through the surrounding TryWith.
            Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml = oktjz.hjssq(this.yamlText, false);
            // A default token means ValidateAsync cannot be cancelled from here.
            System.Threading.CancellationToken ct = default;
            Microsoft.FSharp.Control.FSharpAsync<FluentValidation.Results.ValidationResult> validation =
            Microsoft.FSharp.Control.FSharpAsync.AwaitTask<FluentValidation.Results.ValidationResult>(
                this.validator.ValidateAsync(yaml, ct));

            // Only the original text is kept for the write step. The parsed object is used just
            // for validation, so the file receives the caller's text exactly as given.
            Microsoft.FSharp.Core.FSharpFunc<FluentValidation.Results.ValidationResult, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>> th =
            new ConfigurationUpdates.WriteValidYaml(this.yamlText);

            return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>(new ConfigurationUpdates.BindValidationResult(validation, th));
        }
    }

    /// <summary>
    /// Continuation that receives the FluentValidation result. It either joins the failure messages
    /// into one Error string or writes the YAML text to dswow.csvmv and returns Ok.
    /// </summary>
    [System.Serializable()]
    internal sealed class WriteValidYaml : Microsoft.FSharp.Core.FSharpFunc<FluentValidation.Results.ValidationResult, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>>
    {
        public string yamlText;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal WriteValidYaml(string yamlText)
        {
            this.yamlText = yamlText;
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> Invoke(FluentValidation.Results.ValidationResult validationResult) {
            string errMsg;
            System.Collections.Generic.List<FluentValidation.Results.ValidationFailure> errors;
            Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string> r_1;
            // An invalid result stops here, so nothing is written when validation fails.
            if (!validationResult.IsValid)
            {
                // Failure messages are joined with CRLF in the order of validationResult.Errors.
                // For example, failures "A" and "B" give "A\r\nB". A single failure gives just its
                // message.
                string str = "\r\n";
                errors = validationResult.Errors;
                errMsg = string.Join(str, Microsoft.FSharp.Collections.SeqModule.Map<FluentValidation.Results.ValidationFailure, string>(ConfigurationUpdates.ErrorMessageOf.Instance, errors));
                r_1 = Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>.NewError(errMsg);
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>(new ConfigurationUpdates.ReturnValidationErrors(r_1));
            }
            // A default token means the file write cannot be cancelled.
            System.Threading.CancellationToken ct = default;
            // WriteAllTextAsync starts when this line runs and replaces the whole file at
            // dswow.csvmv with the text. AwaitTask then waits for it, and an I/O exception becomes
            // an Error through TryWith.
            Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.Unit> write = Microsoft.FSharp.Control.FSharpAsync.AwaitTask(File.WriteAllTextAsync(dswow.csvmv,
                                                                                                                                                        this.yamlText,
                                                                                                                                                        ct));
            // ReturnOk runs only after the write completes, so Ok means the text reached the file.
            Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>> thunk =
            ConfigurationUpdates.ReturnOk.Instance;
            return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>(new ConfigurationUpdates.BindWrite(write,
            thunk));
        }
    }

    /// <summary>
    /// Async body that binds the awaited ValidationResult to the WriteValidYaml continuation.
    /// </summary>
    [System.Serializable()]
    internal sealed class BindValidationResult : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>, Microsoft.FSharp.Control.AsyncReturn>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Control.FSharpAsync<FluentValidation.Results.ValidationResult> validation;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<FluentValidation.Results.ValidationResult, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>> continuation;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal BindValidationResult(Microsoft.FSharp.Control.FSharpAsync<FluentValidation.Results.ValidationResult> validation, Microsoft.FSharp.Core.FSharpFunc<FluentValidation.Results.ValidationResult, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>> continuation)
        {
            this.validation = validation;
            this.continuation = continuation;
        }

        public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> ctxt)
        {
            return Microsoft.FSharp.Control.AsyncPrimitives.Bind<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>, FluentValidation.Results.ValidationResult>(ctxt, this.validation, this.continuation);
        }
    }

    /// <summary>
    /// Projects a FluentValidation failure to its ErrorMessage for joining. The property name and
    /// attempted value are not included.
    /// </summary>
    [System.Serializable()]
    internal sealed class ErrorMessageOf : Microsoft.FSharp.Core.FSharpFunc<FluentValidation.Results.ValidationFailure, string>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ErrorMessageOf()
        {
        }

        public override string Invoke(FluentValidation.Results.ValidationFailure e)
        {
            return e.ErrorMessage;
        }

        internal static readonly ConfigurationUpdates.ErrorMessageOf Instance = new ConfigurationUpdates.ErrorMessageOf();
    }

    /// <summary>
    /// Async body that completes at once with the joined validation Error.
    /// </summary>
    [System.Serializable()]
    internal sealed class ReturnValidationErrors : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>, Microsoft.FSharp.Control.AsyncReturn>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string> result;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ReturnValidationErrors(Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string> result)
        {
            this.result = result;
        }

        public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> ctxt)
        {
            return Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>.Success(ctxt, this.result);
        }
    }

    /// <summary>
    /// Continuation after a successful write. It ignores its unit argument and produces Ok unit.
    /// </summary>
    [System.Serializable()]
    internal sealed class ReturnOk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ReturnOk()
        {
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> Invoke(Microsoft.FSharp.Core.Unit _arg2)
        {
            // F# represents unit as null, so NewOk(null) is Ok ().
            Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string> r = Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>.NewOk(null);
            return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>(new ConfigurationUpdates.ReturnOkResult(r));
        }

        internal static readonly ConfigurationUpdates.ReturnOk Instance = new ConfigurationUpdates.ReturnOk();
    }

    /// <summary>
    /// Async body that completes at once with the stored Ok unit result.
    /// </summary>
    [System.Serializable()]
    internal sealed class ReturnOkResult : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>, Microsoft.FSharp.Control.AsyncReturn>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string> result;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ReturnOkResult(Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string> result)
        {
            this.result = result;
        }

        public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> ctxt)
        {
            return Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>.Success(ctxt, this.result);
        }
    }

    /// <summary>
    /// Async body that binds the file write to the continuation that yields Ok.
    /// </summary>
    [System.Serializable()]
    internal sealed class BindWrite : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>, Microsoft.FSharp.Control.AsyncReturn>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.Unit> write;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>> continuation;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal BindWrite(Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.Unit> write, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>> continuation)
        {
            this.write = write;
            this.continuation = continuation;
        }

        public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> ctxt)
        {
            return Microsoft.FSharp.Control.AsyncPrimitives.Bind<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>, Microsoft.FSharp.Core.Unit>(ctxt, this.write, this.continuation);
        }
    }

    /// <summary>
    /// Async body that completes at once with the Error built from a SerializationException
    /// message.
    /// </summary>
    [System.Serializable()]
    internal sealed class ReturnSerializationError : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>, Microsoft.FSharp.Control.AsyncReturn>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string> result;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ReturnSerializationError(Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string> result)
        {
            this.result = result;
        }

        public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> ctxt)
        {
            return Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>.Success(ctxt, this.result);
        }
    }

    /// <summary>
    /// Async body that completes at once with the Error built from a YAML exception's text.
    /// </summary>
    [System.Serializable()]
    internal sealed class ReturnYamlError : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>, Microsoft.FSharp.Control.AsyncReturn>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string> result;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ReturnYamlError(Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string> result)
        {
            this.result = result;
        }

        public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> ctxt)
        {
            return Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>.Success(ctxt, this.result);
        }
    }

    /// <summary>
    /// Async body that completes at once with the Error built from a non-YAML exception's Message.
    /// </summary>
    [System.Serializable()]
    internal sealed class ReturnGenericError : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>, Microsoft.FSharp.Control.AsyncReturn>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string> result;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ReturnGenericError(Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string> result)
        {
            this.result = result;
        }

        public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> ctxt)
        {
            return Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>.Success(ctxt, this.result);
        }
    }

    /// <summary>
    /// Validator for FTP settings that closes over the endpoint array given to UpdateFtpSettings
    /// and calls fbizt.glfkg.aroyk with those endpoints and the model.
    /// </summary>
    [System.Serializable()]
    internal sealed class ValidateFtpSettings : Microsoft.FSharp.Core.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel, Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel>>
    {
        public System.Net.EndPoint[] endpoints;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ValidateFtpSettings(System.Net.EndPoint[] endpoints)
        {
            this.endpoints = endpoints;
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel> Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel m)
        {
            // aroyk returns a Task, which is already started when AwaitTask wraps it, so the check
            // begins as soon as the validator is invoked.
            return Microsoft.FSharp.Control.FSharpAsync.AwaitTask<Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel>(fbizt.glfkg.aroyk(this.endpoints, m));
        }
    }

    /// <summary>
    /// Stateless two-argument applier that hands the FTP model and the YAML object to
    /// rbtau.yrsto.bchqg. The optimized closure base lets InvokeFast pass both arguments in one
    /// call.
    /// </summary>
    [System.Serializable()]
    internal sealed class ApplyFtpSettings : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel, Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, Microsoft.FSharp.Core.Unit>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ApplyFtpSettings()
        {
        }

        public override Microsoft.FSharp.Core.Unit Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel m,
                                                          Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
        {
            rbtau.yrsto.bchqg(m, yaml);
            // Returning null is returning unit; the effect is the mutation of yaml.
            return null;
        }

        internal static readonly ConfigurationUpdates.ApplyFtpSettings Instance = new ConfigurationUpdates.ApplyFtpSettings();
    }

    /// <summary>
    /// Validator for the SSH endpoint that closes over the caller's endpoints and calls
    /// fbizt.glfkg.evxcp with them and the model.
    /// </summary>
    [System.Serializable()]
    internal sealed class ValidateSshEndpoint : Microsoft.FSharp.Core.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel, Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel>>
    {
        public System.Net.EndPoint[] endpoints;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ValidateSshEndpoint(System.Net.EndPoint[] endpoints)
        {
            this.endpoints = endpoints;
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel> Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel m)
        {
            // As with FTP, the Task starts as soon as the validator is called and is only awaited
            // later.
            return Microsoft.FSharp.Control.FSharpAsync.AwaitTask<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel>(fbizt.glfkg.evxcp(this.endpoints,
                                                                                                                                                           m));
        }
    }

    /// <summary>
    /// Stateless applier that passes the SSH endpoint model and the YAML object to
    /// rbtau.yrsto.dpegv.
    /// </summary>
    [System.Serializable()]
    internal sealed class ApplySshEndpoint : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel, Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, Microsoft.FSharp.Core.Unit>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ApplySshEndpoint()
        {
        }

        public override Microsoft.FSharp.Core.Unit Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel m,
                                                          Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
        {
            rbtau.yrsto.dpegv(m, yaml);
            return null;
        }

        internal static readonly ConfigurationUpdates.ApplySshEndpoint Instance = new ConfigurationUpdates.ApplySshEndpoint();
    }

    /// <summary>
    /// Stateless logging validator that returns the async from fbizt.gqdff directly, with no Task
    /// conversion.
    /// </summary>
    [System.Serializable()]
    internal sealed class ValidateLogging : Microsoft.FSharp.Core.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel, Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel>>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ValidateLogging()
        {
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel> Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel m)
        {
            return fbizt.gqdff(m);
        }

        internal static readonly ConfigurationUpdates.ValidateLogging Instance = new ConfigurationUpdates.ValidateLogging();
    }

    /// <summary>
    /// Logging applier that replaces the YAML's Logging section with the object returned by
    /// rbtau.lcfvb.ejmid.
    /// </summary>
    [System.Serializable()]
    internal sealed class ApplyLogging : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel, Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, Microsoft.FSharp.Core.Unit>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ApplyLogging()
        {
        }

        public override Microsoft.FSharp.Core.Unit Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel m,
                                                          Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
        {
            // The assignment swaps the whole section, so any Logging content not produced by ejmid
            // from the model is lost.
            yaml.Logging = rbtau.lcfvb.ejmid(m);
            return null;
        }

        internal static readonly ConfigurationUpdates.ApplyLogging Instance = new ConfigurationUpdates.ApplyLogging();
    }

    /// <summary>
    /// Stateless IP filter validator that returns the async from fbizt.xgswi.
    /// </summary>
    [System.Serializable()]
    internal sealed class ValidateIPFilter : Microsoft.FSharp.Core.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel, Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel>>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ValidateIPFilter()
        {
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel> Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel m)
        {
            return fbizt.xgswi(m);
        }

        internal static readonly ConfigurationUpdates.ValidateIPFilter Instance = new ConfigurationUpdates.ValidateIPFilter();
    }

    /// <summary>
    /// IP filter applier that replaces yaml.IPFilter with the object produced by rbtau.lcfvb.ohafu
    /// from the model.
    /// </summary>
    [System.Serializable()]
    internal sealed class ApplyIPFilter : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel, Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, Microsoft.FSharp.Core.Unit>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ApplyIPFilter()
        {
        }

        public override Microsoft.FSharp.Core.Unit Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel m,
                                                          Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
        {
            // The previous IPFilter object is discarded, not merged.
            yaml.IPFilter = rbtau.lcfvb.ohafu(m);
            return null;
        }

        internal static readonly ConfigurationUpdates.ApplyIPFilter Instance = new ConfigurationUpdates.ApplyIPFilter();
    }

    /// <summary>
    /// Stateless SSH algorithms validator that returns the async from fbizt.ettxp.
    /// </summary>
    [System.Serializable()]
    internal sealed class ValidateSshAlgorithms : Microsoft.FSharp.Core.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel, Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel>>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ValidateSshAlgorithms()
        {
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel> Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel m)
        {
            return fbizt.ettxp(m);
        }

        internal static readonly ConfigurationUpdates.ValidateSshAlgorithms Instance = new ConfigurationUpdates.ValidateSshAlgorithms();
    }

    /// <summary>
    /// Stateless applier that passes the algorithms model and the YAML object to rbtau.yrsto.ffbdh.
    /// </summary>
    [System.Serializable()]
    internal sealed class ApplySshAlgorithms : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel, Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, Microsoft.FSharp.Core.Unit>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ApplySshAlgorithms()
        {
        }

        public override Microsoft.FSharp.Core.Unit Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel m,
                                                          Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
        {
            rbtau.yrsto.ffbdh(m, yaml);
            return null;
        }

        internal static readonly ConfigurationUpdates.ApplySshAlgorithms Instance = new ConfigurationUpdates.ApplySshAlgorithms();
    }

    /// <summary>
    /// SSH keys validator that wraps the model through Validation.noValidateAsync instead of an
    /// fbizt check.
    /// </summary>
    [System.Serializable()]
    internal sealed class ValidateSshKeys : Microsoft.FSharp.Core.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel, Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel>>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ValidateSshKeys()
        {
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel> Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel x)
        {
            return Rebex.DorviFen.WA.Shared.Validation.noValidateAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel>(x);
        }

        internal static readonly ConfigurationUpdates.ValidateSshKeys Instance = new ConfigurationUpdates.ValidateSshKeys();
    }

    /// <summary>
    /// Stateless applier that passes the SSH keys model and the YAML object to rbtau.yrsto.mdwxn.
    /// </summary>
    [System.Serializable()]
    internal sealed class ApplySshKeys : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel, Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, Microsoft.FSharp.Core.Unit>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ApplySshKeys()
        {
        }

        public override Microsoft.FSharp.Core.Unit Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel m,
                                                          Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
        {
            rbtau.yrsto.mdwxn(m, yaml);
            return null;
        }

        internal static readonly ConfigurationUpdates.ApplySshKeys Instance = new ConfigurationUpdates.ApplySshKeys();
    }

    /// <summary>
    /// Stateless SSH section validator that returns the async from fbizt.fcvxt.
    /// </summary>
    [System.Serializable()]
    internal sealed class ValidateSshSection : Microsoft.FSharp.Core.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel, Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel>>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ValidateSshSection()
        {
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel> Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel m)
        {
            return fbizt.fcvxt(m);
        }

        internal static readonly ConfigurationUpdates.ValidateSshSection Instance = new ConfigurationUpdates.ValidateSshSection();
    }

    /// <summary>
    /// Stateless applier that passes the SSH section model and the YAML object to
    /// rbtau.yrsto.haepg.
    /// </summary>
    [System.Serializable()]
    internal sealed class ApplySshSection : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel, Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, Microsoft.FSharp.Core.Unit>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ApplySshSection()
        {
        }

        public override Microsoft.FSharp.Core.Unit Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel m,
                                                          Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
        {
            rbtau.yrsto.haepg(m, yaml);
            return null;
        }

        internal static readonly ConfigurationUpdates.ApplySshSection Instance = new ConfigurationUpdates.ApplySshSection();
    }

    /// <summary>
    /// SSH shell validator that, like ValidateSshKeys, goes through Validation.noValidateAsync.
    /// </summary>
    [System.Serializable()]
    internal sealed class ValidateSshShell : Microsoft.FSharp.Core.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel, Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel>>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ValidateSshShell()
        {
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel> Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel x)
        {
            return Rebex.DorviFen.WA.Shared.Validation.noValidateAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel>(x);
        }

        internal static readonly ConfigurationUpdates.ValidateSshShell Instance = new ConfigurationUpdates.ValidateSshShell();
    }

    /// <summary>
    /// Stateless applier that passes the shell model and the YAML object to rbtau.yrsto.krzhh.
    /// </summary>
    [System.Serializable()]
    internal sealed class ApplySshShell : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel, Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, Microsoft.FSharp.Core.Unit>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ApplySshShell()
        {
        }

        public override Microsoft.FSharp.Core.Unit Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel m,
                                                          Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
        {
            rbtau.yrsto.krzhh(m, yaml);
            return null;
        }

        internal static readonly ConfigurationUpdates.ApplySshShell Instance = new ConfigurationUpdates.ApplySshShell();
    }

    /// <summary>
    /// Stateless users validator that returns the async from fbizt.fpbcf.
    /// </summary>
    [System.Serializable()]
    internal sealed class ValidateUsers : Microsoft.FSharp.Core.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel, Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel>>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ValidateUsers()
        {
        }

        public override Microsoft.FSharp.Control.FSharpAsync<Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel> Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel m)
        {
            return fbizt.fpbcf(m);
        }

        internal static readonly ConfigurationUpdates.ValidateUsers Instance = new ConfigurationUpdates.ValidateUsers();
    }

    /// <summary>
    /// Stateless applier that passes the users model and the YAML object to rbtau.yrsto.vebei.
    /// </summary>
    [System.Serializable()]
    internal sealed class ApplyUsers : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel, Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, Microsoft.FSharp.Core.Unit>
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ApplyUsers()
        {
        }

        public override Microsoft.FSharp.Core.Unit Invoke(Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel m,
                                                          Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
        {
            rbtau.yrsto.vebei(m, yaml);
            return null;
        }

        internal static readonly ConfigurationUpdates.ApplyUsers Instance = new ConfigurationUpdates.ApplyUsers();
    }

    /// <summary>
    /// Creates certificates from a SelfSignedCertificateData request, names them and writes them as
    /// PKCS#12 files. Errors come back as a copy of the request with a message placed in one of its
    /// two error fields.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class SelfSignedCertificate
    {
        /// <summary>
        /// Returns Ok with the rneoa value, or Error with the input data plus a message. A subject
        /// problem fills the second field, and an exception from creation fills the third.
        /// </summary>
        public static Microsoft.FSharp.Core.FSharpResult<rneoa, Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData> Generate(Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData data)
        {
            // The subject text is checked by zkomd.krgzc with the label "subject", and the result
            // is passed to zfxhz.dqszy to give a Result of sckdh or an error string.
            Microsoft.FSharp.Core.FSharpResult<sckdh, string> subjectResult = zfxhz.dqszy<sckdh>(zkomd.krgzc(data.subject, "subject"));
            string message;
            // A non-zero Tag is the Error case of FSharpResult. The message goes into the second
            // field, and the third keeps data.error unchanged.
            if (subjectResult.Tag != 0)
            {
                message = subjectResult.ErrorValue;
                return
                Microsoft.FSharp.Core.FSharpResult<rneoa, Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>.NewError(
                    new Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData(data.subject,
                                                                                                Microsoft.FSharp.Core.FSharpOption<string>.Some(
                                                                                                message), data.error));
            }

            // From here the subject is known to be parsed, so only the creation call can still
            // fail.
            sckdh subject = subjectResult.ResultValue;
            Microsoft.FSharp.Core.FSharpResult<rneoa, Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData> r;
            try
            {
                // zkomd.vzjvn receives the parsed subject, RSA, a 2048 key size, "sha256", a time
                // one year after local now, and an empty string array.
                r =
                Microsoft.FSharp.Core.FSharpResult<rneoa, Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>.NewOk(
                    zkomd.vzjvn(subject,
                                Rebex.SftpServer.Util.AsymmetricKeyAlgorithmName.RSA,
                                2048,
                                "sha256",
                                DateTime.Now.AddYears(1),
                                System.Array.Empty<string>()));
            }
            catch (System.Exception caught)
            {
                // Any exception from creation becomes Error. The subject and subjectError are
                // kept, and the message goes into the third field.
                message = caught.Message;
                r =
                Microsoft.FSharp.Core.FSharpResult<rneoa, Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>.NewError(
                    new Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData(data.subject,
                                                                                                data.subjectError,
                                                                                                Microsoft.FSharp.Core.FSharpOption<string>.Some(
                                                                                                message)));
            }
            return r;
        }

        /// <summary>
        /// Builds "cert-&lt;name&gt;-&lt;stamp&gt;.p12" from the certificate's common name and
        /// pflla() formatted as yyyyMMdd_HHmmss. Certificates whose name and stamp match therefore
        /// get the same file name.
        /// </summary>
        public static string GetFileName(rneoa certificate)
        {
            Microsoft.FSharp.Core.FSharpOption<string> matchValue;
            // The common name comes from certificate.ccusr().toszp() and may be null.
            string commonName = certificate.ccusr().toszp();
            if (commonName == null)
            {
                matchValue = null;
            }
            else
            {
                matchValue = Microsoft.FSharp.Core.FSharpOption<string>.Some(commonName);
            }
            string subjectName;
            // A null name falls back to "unknown", so the file name always has a name part.
            if (matchValue != null)
            {
                subjectName = matchValue.Value;
            }
            else
            {
                subjectName = "unknown";
            }

            // The name is sanitized before formatting, so characters invalid in file names, and
            // spaces, do not reach Path.Combine.
            string safeName = SanitizeFileName(subjectName);
            // For example, a common name "my server" gives "cert-my_server-<stamp>.p12", with the
            // stamp taken from pflla().
            return
            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(
                new Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>("cert-%P()-%P().p12",
                                                                                                                                       new object[]{safeName, certificate.pflla().ToString("yyyyMMdd_HHmmss")},
                                                                                                                                       null));
        }

        /// <summary>
        /// Runs Generate, then writes the certificate under dswow.znzxe and returns the path plus
        /// certificate info. Any failure returns the request data with a message, and no exception
        /// leaves this method.
        /// </summary>
        public static Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData> CreateAndSave(Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData data)
        {
            Microsoft.FSharp.Core.FSharpResult<rneoa, Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData> generated = Generate(data);
            // A Generate error is passed through as is, so its message stays in the field Generate
            // chose.
            if (generated.Tag != 0)
            {
                return
                Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>.NewError(
                    generated.ErrorValue);
            }

            rneoa certificate = generated.ResultValue;
            Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData> r;
            string str;
            try
            {
                // The name is computed inside the try, so exceptions from reading the common name
                // or the stamp are caught as well.
                string fn = GetFileName(certificate);
                string directory = dswow.znzxe;
                // CreateDirectory does nothing if the directory already exists, so repeated calls
                // are fine.
                System.IO.Directory.CreateDirectory(directory);
                string l = Path.Combine(directory, fn);
                // An existing file is never overwritten. Throwing here lets the catch below turn
                // the collision into the same Error shape as other failures.
                if (File.Exists(l))
                {
                    str = $"Certificate file {l} already exists";
                    throw new System.Exception(str);
                }
                // The certificate is written by zfskj at the combined path in amqmm.Pkcs12 form.
                certificate.zfskj(l, amqmm.Pkcs12);
                // Info is read with qlcfo.cjpft.shpcd only after the write. If the write throws,
                // no info is produced and the catch returns Error.
                Rebex.DorviFen.WA.Shared.CertificateInfo info = qlcfo.cjpft.shpcd(certificate);
                // Ok pairs the written path with an inner Ok carrying the certificate info.
                r =
                Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>.NewOk(
                    new Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult(l,
                                                                                            Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.CertificateInfo, string>.NewOk(
                                                                                            info)));
            }
            catch (System.Exception caught)
            {
                // Exception messages, including the "already exists" message, go into the third
                // field, while subject and subjectError are kept.
                str = caught.Message;
                r =
                Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>.NewError(
                    new Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData(data.subject,
                                                                                                data.subjectError,
                                                                                                Microsoft.FSharp.Core.FSharpOption<string>.Some(
                                                                                                str)));
            }
            return r;
        }

        /// <summary>
        /// Makes a string usable as a file name by replacing every character the platform forbids
        /// in file names, and every space, with an underscore. For example, "a/b c" becomes
        /// "a_b_c".
        /// </summary>
        internal static string SanitizeFileName(string name)
        {
            string subjectName = name;
            // GetInvalidFileNameChars depends on the platform, so the same name can sanitize
            // differently on different systems. '/' is replaced on all of them.
            char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
            int idx = 0;
            for (; idx < invalidChars.Length; idx = idx + 1)
            {
                char c = invalidChars[idx];
                subjectName = subjectName.Replace(c, '_');
            }
            // Spaces are valid in file names but are replaced anyway, so the result contains no
            // spaces.
            subjectName = subjectName.Replace(' ', '_');
            return subjectName;
        }
    }

}
}
