/*
 * Exposes the server configuration to the admin web UI as JSON endpoints. GET actions read one
 * part of the parsed YAML configuration and turn it into a view model, and POST actions validate a
 * submitted model and write it back. Reads go through WithConfigYaml. Writes go through SaveData,
 * which validates with the injected FluentValidation validator and then calls UpdateData to apply
 * the model to a ServerConfigurationYaml built from the repository's raw YAML and save it. When
 * the repository holds an in-memory configuration, both paths answer with a FileNotFound error
 * body. The whole YAML can also be downloaded or replaced, and helper actions parse public keys
 * and load private key files.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using System.Reflection.Metadata;
using FluentValidation;
using FluentValidation.AspNetCore;
using Rebex.SftpServer.AdminWeb.Models;
using Rebex.SftpServer.AdminWeb.Models.Configuration;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer.AdminWeb.Controllers.Api;

/// <summary>
/// Each action is reached at Api/ followed by its method name, and antiforgery token validation
/// applies to every action of the controller.
/// </summary>
[Route("Api/[action]")]
[ValidateAntiForgeryToken]
public class ApiConfigurationController : Controller
{
    /// <summary>
    /// Status code set on the response by FileNotFoundJson, which is the only place this value is
    /// used.
    /// </summary>
    private const int HTTP_STATUS_NOT_FOUND = 555;
    private readonly ConfigurationRepositoryBase _configurationRepository;
    private readonly IValidator<EndpointConfigurationModel> _endpointConfigurationValidator;
    private readonly IValidator<LoggingSectionModel> _loggingConfigurationValidator;
    private readonly IValidator<SshSectionModel> _serverConfigurationValidator;
    private readonly IValidator<SshShellSectionModel> _sshShellSectionValidator;
    private readonly IValidator<UsersSectionModel> _usersSectionValidator;
    private readonly IValidator<SshAlgorithmsModel> _sshAlgorithmsValidator;
    private readonly IValidator<ServerConfigurationYaml> _configYamlValidator;
    /// <summary>
    /// Checked by SaveConfigYaml and LoadKeys; in read-only mode both return without parsing,
    /// saving or reading files.
    /// </summary>
    private readonly AppMode _appMode;

    public ApiConfigurationController
    (
        AppMode appMode,
        ConfigurationRepositoryBase configRepo,
        IValidator<EndpointConfigurationModel> endpointConfigurationValidator,
        IValidator<LoggingSectionModel> loggingConfigurationValidator,
        IValidator<SshSectionModel> serverConfigurationValidator,
        IValidator<SshShellSectionModel> sshShellSectionValidator,
        IValidator<SshAlgorithmsModel> sshAlgorithmsValidator,
        IValidator<UsersSectionModel> usersSectionValidator,
        IValidator<ServerConfigurationYaml> configYamlValidator
    )
    {
        // Every dependency is mandatory, so a null one fails construction at once instead of
        // failing later inside an action.
        _appMode = appMode ?? throw new ArgumentNullException(nameof(appMode));
        _configurationRepository =
            configRepo ?? throw new ArgumentNullException(nameof(configRepo));

        _configYamlValidator = configYamlValidator ??
                               throw new ArgumentNullException(nameof(configYamlValidator));

        _endpointConfigurationValidator = endpointConfigurationValidator ??
                                          throw new ArgumentNullException(
                                              nameof(endpointConfigurationValidator));

        _loggingConfigurationValidator = loggingConfigurationValidator ??
                                         throw new ArgumentNullException(
                                             nameof(loggingConfigurationValidator));

        _serverConfigurationValidator =
            serverConfigurationValidator ??
            throw new ArgumentNullException(nameof(serverConfigurationValidator));

        _sshAlgorithmsValidator = sshAlgorithmsValidator ??
                                  throw new ArgumentNullException(
                                      nameof(sshAlgorithmsValidator));

        _sshShellSectionValidator =
            sshShellSectionValidator ??
            throw new ArgumentNullException(nameof(sshShellSectionValidator));

        _usersSectionValidator =
            usersSectionValidator ??
            throw new ArgumentNullException(nameof(usersSectionValidator));
    }

    [HttpGet]
    public object? GetConfigYaml()
    {
        // An in-memory configuration has no file behind it, so null is returned rather than a file
        // result.
        if (_configurationRepository.Configuration.IsInMemoryConfiguration)
            return null;

        // Sends the YAML file from disk as text/yaml, so the client gets the file as stored rather
        // than a re-serialized form of the parsed configuration.
        return this.PhysicalFile(ConfigurationRepository.ConfigPath, "text/yaml");
    }

    [HttpPost]
    public async Task<object?> SaveConfigYaml([FromBody] string configYaml)
    {
        // Files every error under the configYaml key, the name of the bound request parameter.
        void AddModelError(string s)
        {
            this.ModelState.AddModelError(nameof(configYaml), s);
        }

        // In read-only mode nothing is parsed or saved, and the response carries no content.
        if (_appMode.IsReadOnly)
            return null;

        ServerConfigurationYaml newConfig;

        try
        {
            // Parsing and validation share one try block, so an exception from either ends as a
            // 400 with a message rather than as an unhandled error.
            newConfig = ConfigurationRepository.Parse(configYaml);

            var result = await _configYamlValidator.ValidateAsync(newConfig).ConfigureAwait(false);

            // Each validation failure becomes its own model error, wrapped in the localized
            // invalid-configuration message, and nothing is saved.
            if (!result.IsValid)
            {
                foreach (var validationFailure in result.Errors)
                    AddModelError(
                        LocalizedStrings.LoadConfiguration_Error_ConfigurationIsInvalid(
                            validationFailure.ErrorMessage));
                return BadRequest(this.ModelState);
            }
        }
        catch (YamlDotNet.Core.YamlException e) when (e.InnerException != null)
        {
            // This catch comes before the plain YamlException one and only matches YAML errors
            // that carry an inner exception, so both the outer message and the inner cause are
            // reported.
            AddModelError(
                LocalizedStrings.LoadConfiguration_Error_InvalidYaml_1(e.Message));
            AddModelError(
                LocalizedStrings.LoadConfiguration_Error_InvalidYaml(
                    e.InnerException?.Message));
            return BadRequest(this.ModelState);
        }
        catch (System.Runtime.Serialization.SerializationException e)
        {
            AddModelError(
                LocalizedStrings.LoadConfiguration_Error_UnableToParse(e.Message));
            return BadRequest(this.ModelState);
        }
        catch (YamlDotNet.Core.YamlException e)
        {
            // YAML errors without an inner exception land here, so the second message falls back
            // to repeating the outer message.
            AddModelError(
                LocalizedStrings.LoadConfiguration_Error_InvalidYaml_1(e.Message));
            AddModelError(
                LocalizedStrings.LoadConfiguration_Error_InvalidYaml(
                    e.InnerException?.Message ?? e.Message));
            return BadRequest(this.ModelState);
        }
        catch (Exception e)
        {
            // Any other failure from parsing or validation is reported as unable to parse.
            AddModelError(
                LocalizedStrings.LoadConfiguration_Error_UnableToParse(e.Message));
            return BadRequest(this.ModelState);
        }

        // Reached only after parsing and validation succeed; newConfig is always assigned here
        // because every catch returns.
        await _configurationRepository.Save(newConfig).ConfigureAwait(false);

        return Ok();
    }

    [HttpGet]
    public object GetSshAdditionalConfiguration()
    {
        // Unlike the other section readers, the Ssh section is passed as is, so a missing section
        // reaches SshSectionModel.FromYaml as null.
        return
            WithConfigYaml(y =>
                SshSectionModel.FromYaml(y.Ssh)
            );
    }

    [HttpGet]
    public object GetEndpointConfiguration()
    {
        // The model receives the whole parsed configuration rather than a single section.
        return
            WithConfigYaml(EndpointConfigurationModel.FromYamlConfig);
    }

    [HttpGet]
    public object GetLoggingConfiguration()
    {
        // A configuration without a logging section yields a model built from a default
        // LoggingSectionYaml instead of a null section.
        return
            WithConfigYaml(y => LoggingSectionModel.FromYaml(y.Logging ?? new LoggingSectionYaml()));
    }

    [HttpGet]
    public object GetSshAlgorithmConfiguration()
    {
        return
            WithConfigYaml(y => SshAlgorithmsModel.FromYaml(y.Ssh ?? new SshSectionYaml()));
    }

    [HttpGet]
    public object GetSshKeys()
    {
        return
            WithConfigYaml(y => SshKeysModel.FromYaml(y.Keys));
    }

    [HttpGet]
    public object GetSshShellConfiguration()
    {
        return
            WithConfigYaml(y =>
                SshShellSectionModel.FromYaml(y.SshShell ?? new SshShellSectionYaml())
            );
    }

    [HttpGet]
    public object GetUserConfiguration()
    {
        // Also receives the whole parsed configuration rather than a single section.
        return
            WithConfigYaml(UsersSectionModel.FromYaml);
    }

    [HttpPost]
    public async Task<string?> ResetConfiguration([FromBody] bool overwrite)
    {
        // The overwrite flag goes straight to the repository, and its string result is returned to
        // the client unchanged.
        return await _configurationRepository.Reset(overwrite).ConfigureAwait(false);
    }

    [HttpPost]
    public Task<object?> SaveSshAdditionalConfiguration([FromBody] SshSectionModel co)
    {
        return SaveData(co, _serverConfigurationValidator);
    }

    [HttpPost]
    public Task<object?> SaveEndpointConfiguration(
        [FromBody] EndpointConfigurationModel m)
    {
        return SaveData(m, _endpointConfigurationValidator);
    }

    [HttpPost]
    public Task<object?> SaveLoggingConfiguration(
        [FromBody] LoggingSectionModel m)
    {
        return SaveData(m, _loggingConfigurationValidator);
    }

    [HttpPost]
    public Task<object?> SaveSshAlgorithmConfiguration(
        [FromBody] SshAlgorithmsModel m)
    {
        return SaveData(m, _sshAlgorithmsValidator);
    }

    [HttpPost]
    public Task<object?> SaveSshKeysConfiguration(
        [FromBody] SshKeysModel m)
    {
        // No validator is passed for keys, so SaveData skips validation and applies the model
        // directly.
        return SaveData(m, null);
    }

    [HttpPost]
    public Task<object?> SaveSshShellConfiguration(
        [FromBody] SshShellSectionModel m)
    {
        return SaveData(m, _sshShellSectionValidator);
    }

    [HttpPost]
    public Task<object?> SaveUserConfiguration(
        [FromBody] UsersSectionModel m)
    {
        return SaveData(m, _usersSectionValidator);
    }

    [HttpPost]
    public object LoadPublicKeys([FromBody] byte[] data)
    {
        // One blob may hold several keys; all of them are returned, each converted to a
        // PublicKeyModel.
        var loadResult = PublicKeyModel.FromData(data);
        if (loadResult.IsSuccess)
        {
            var keys = loadResult.Value;
            return keys.Select(PublicKeyModel.FromPublicKey);
        }

        this.ModelState.AddModelError("publicKey", loadResult.Error);
        return BadRequest(this.ModelState);
    }

    [HttpPost]
    public object ParsePublicKey([FromBody] string keyString)
    {
        // The text is UTF-8 encoded so it goes through the same byte-based loader as
        // LoadPublicKeys.
        var data = System.Text.Encoding.UTF8.GetBytes(keyString);
        var loadResult = PublicKeyModel.FromData(data);

        if (loadResult.IsSuccess)
        {
            var keys = loadResult.Value;
            // Only one key per string is accepted, and more than one is rejected with a model
            // error.
            if (keys.Length > 1)
            {
                this.ModelState.AddModelError("publicKey",
                    "Multiple keys are not supported (yet).");
                return BadRequest(this.ModelState);
            }

            return PublicKeyModel.FromPublicKey(keys[0]);
        }

        ModelState.AddModelError("publicKey", loadResult.Error);
        return BadRequest(this.ModelState);
    }

    [HttpPost]
    public PrivateKeyGroup LoadKeys([FromBody] string path)
    {
        // Read-only mode never touches the file system; the group echoes the path with no
        // effective path and no keys.
        if (this._appMode.IsReadOnly)
        {
            return new PrivateKeyGroup()
            {
                Path = path,
                EffectivePath = null,
                AssociatedKeys = Array.Empty<KeyInfo>()
            };
        }

        var loadResult = KeyFileLoader.LoadFromFile(path);

        // Error is set only when the result is a KeyLoadResult.Failure; otherwise it stays null.
        return new PrivateKeyGroup
        {
            Path = path,
            EffectivePath = loadResult.EffectivePath,
            Error = (loadResult as KeyLoadResult.Failure)?.Error,
            AssociatedKeys =
                loadResult.KeyPairs.Select(k => new KeyInfo(k)).ToArray()
        };
    }

    /// <summary>
    /// Runs func against the parsed configuration held by the repository and returns its result, or
    /// returns a FileNotFound JSON error when the configuration is in memory. A null RawYamlConfig
    /// throws ArgumentNullException before func is called.
    /// </summary>
    private object WithConfigYaml<T>(Func<ServerConfigurationYaml, T> func)
    {
        var repoConfig = _configurationRepository.Configuration;
        if (repoConfig.IsInMemoryConfiguration)
            return FileNotFoundJson(); //ERROR

        var configYaml = _configurationRepository.Configuration.RawYamlConfig;
        ArgumentNullException.ThrowIfNull(configYaml, nameof(configYaml));

        return func(configYaml);
    }

    private JsonResult FileNotFoundJson()
    {
        // The status is set before the JSON body is built, so the Error<string> payload goes out
        // with HTTP_STATUS_NOT_FOUND instead of 200.
        HttpContext.Response.StatusCode = HTTP_STATUS_NOT_FOUND;
        return Json(new Error<string>("FileNotFound"));
    }

    /// <summary>
    /// Shared by every section save. It rejects an in-memory configuration, builds a
    /// ServerConfigurationYaml from the repository's raw YAML, lets updateFunc change it and then
    /// saves the returned object. Success is a JSON null body.
    /// </summary>
    private async Task<object?> UpdateData(Func<ServerConfigurationYaml, ServerConfigurationYaml> updateFunc)
    {
        var repoConfig = _configurationRepository.Configuration;
        if (repoConfig.IsInMemoryConfiguration)
            return FileNotFoundJson(); //ERROR

        var config = new ServerConfigurationYaml(repoConfig.RawYamlConfig);

        var updatedConfig = updateFunc(config);

        await _configurationRepository.Save(updatedConfig).ConfigureAwait(false);
        return Json(null); // ok
    }

    /// <summary>
    /// Validation runs before any repository access. On failure the FluentValidation errors are
    /// copied into ModelState and a 400 is returned without saving, and a null validator skips this
    /// step.
    /// </summary>
    private async Task<object?> SaveData<T>(T dataContainer, IValidator<T>? validator)
        where T : IDataContainer
    {
        if (validator != null)
        {
            var result = await validator.ValidateAsync(dataContainer);
            if (!result.IsValid)
            {
                result.AddToModelState(this.ModelState);
                return BadRequest(this.ModelState);
            }
        }

        return await UpdateData(c =>
        {
            // The model writes its values into the configuration built by UpdateData, and the same
            // instance is returned to be saved.
            dataContainer.ApplyTo(c);
            return c;
        });
    }
}
