/*
 * Turns the raw bytes of the configuration file into a RuntimeConfigHandler, exposed as
 * Configuration. A ConfigurationRalneMexager reads the file and can watch it for changes. Its
 * callbacks decode the bytes as UTF-8 YAML, validate the result, then convert it, and each failing
 * stage stores its own handler kind. In strict mode (ensureExistsAndValid), a failed stage or a
 * missing file also rethrows to the caller of the callback. Save and Reset write through the same
 * manager or file, and each later read comes back through OnDataRead.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using FluentValidation;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Config.RuntimeConfig.HostOptions;
using Rebex.SftpServer.Config.Serialization;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Config.YamlEntities;
using Rebex.SftpServer.Util;
using Rebex.SftpServer.Util.Serialization;

namespace Rebex.SftpServer.Config
{
	public class ConfigurationManagerBase : IConfigurationManager, IDisposable
	{
		/// <summary>
		/// Not read-only, because Dispose clears it.
		/// </summary>
		private ConfigurationRalneMexager _configurationManager;

		private readonly bool _ensureExistsAndValid;

		public ConfigurationManagerBase(string configLocation,
			bool watchForChanges,
			bool ensureExistsAndValid)
		{
			// Set before the manager is created, so any callback it raises already sees the chosen
			// mode.
			_ensureExistsAndValid = ensureExistsAndValid;

			_configurationManager =
				new ConfigurationRalneMexager(
					configLocation, watchForChanges, true,
					dataReadCallback: OnDataRead,
					dataAbsentCallback: OnDataAbsent);
		}

		private void OnDataRead(DataReadEventArgs dataRead)
		{
			ServerConfigurationYaml dataRaw;
			try
			{
				dataRaw = Deserialize(dataRead.Data);
			}
			catch (Exception ex)
			{
				// The Error handler is stored before any rethrow, so Configuration reports the
				// failure even when the exception propagates.
				SetConfiguration(RuntimeConfigHandler.Error(dataRead.DataInitialLength, ex));

				if (_ensureExistsAndValid)
				{
					throw;
				}

				return;
			}

			try
			{
				var validator = new ServerValidationService();
				// ValidateAndThrow raises FluentValidation's ValidationException on the first
				// failing rule set, and the catch below handles it.
				validator.ValidateAndThrow(dataRaw);
			}
			catch (Exception ex)
			{
				// Keeps the parsed but invalid YAML together with the validation error, so callers
				// can inspect what was read.
				SetConfiguration(RuntimeConfigHandler.ValidationFailure(dataRead.DataInitialLength, dataRaw, ex));

				if (_ensureExistsAndValid)
				{
					throw;
				}

				return;
			}

			// ToConfiguration runs only after validation passes. If it throws, the exception
			// escapes in either mode and Configuration keeps its previous handler.
			SetConfiguration(RuntimeConfigHandler.Success(dataRead.DataInitialLength, dataRaw, dataRaw.ToConfiguration()));
		}


		private void OnDataAbsent()
		{
			// None is one shared instance with neither configuration nor error, so its IsDefault
			// is true.
			var handlerConfig = RuntimeConfigHandler.None;

			SetConfiguration(handlerConfig);

			if (_ensureExistsAndValid)
			{
				throw ExceptionUtil.GenericError(
					new FileNotFoundException(
						SftpServer.ResourceStrings
							.FileNotFoundException_ConfigurationManager),
					ErrorCode.ConfigNotAvailable,
					details: new[]
					{
						WellKnownFilePath.MainConfigFilePath, ResourceStrings.LogMessageInitialTestConfigNotFound,
						WellKnownFilePath.MainConfigFilePath,
						WellKnownFilePath.MainConfigFilePath
					});
			}
		}


		private void SetConfiguration(RuntimeConfigHandler newConfigurationData)
		{
			Configuration = newConfigurationData;
		}

		/// <summary>
		/// Only SetConfiguration writes this property. It stays null, not None, until the manager
		/// raises its first callback.
		/// </summary>
		public RuntimeConfigHandler Configuration { get; private set; }

		/// <summary>
		/// Serializes the configuration and saves it.
		/// </summary>
		/// <param name="value">New configuration value.</param>
		public async Task Save(ServerConfigurationYaml value)
		{
			var serializedString = YamlDeserializerWrapper.Serialize(value);
			var buffer = Encoding.UTF8.GetBytes(serializedString);
			await _configurationManager.ForceSetAndSaveConfiguration(buffer).ConfigureAwait(false);
		}

		/// <summary>
		/// Copies the default configuration over the main one when the main one is missing or when overwriting is requested.
		/// </summary>
		public Task Reset(bool overwrite)
		{
			if (!overwrite && File.Exists(WellKnownFilePath.MainConfigFilePath))
			{
				return Task.CompletedTask;
			}

			// The reload wait starts before the copy, so the change the copy causes cannot slip
			// past unobserved. The returned task completes when the reload finishes or after two
			// seconds.
			Task<DataReadEventArgs> loadConfigTask =
				_configurationManager.TryReloadConfigAwaitChange(TimeSpan.FromSeconds(2));
			// With overwrite false, File.Copy throws IOException if the main file appears between
			// the check and the copy.
			File.Copy(WellKnownFilePath.DefaultConfigFilePath, WellKnownFilePath.MainConfigFilePath, overwrite);

			return loadConfigTask;
		}

		private static ServerConfigurationYaml Deserialize(byte[] data)
		{
			using var ms = new MemoryStream(data);
			// StreamReader drops a leading UTF-8 byte order mark, which the YAML parser would
			// otherwise see as text.
			using var sr = new StreamReader(ms, Encoding.UTF8);
			return Deserialize(sr.ReadToEnd());
		}

		/// <summary>
		/// The validator is passed only when doValidation is true. The byte-array path leaves it
		/// false, because OnDataRead validates separately so that it can report parse errors and
		/// validation errors apart.
		/// </summary>
		public static ServerConfigurationYaml Deserialize(string serialized, bool doValidation = false)
		{
			return YamlDeserializerWrapper.Deserialize<ServerConfigurationYaml>(serialized,
				() => new ServerConfigurationNodeOverride(),
				doValidation ? new ServerValidationService() : null,
				"");
		}

		public void Dispose()
		{
			// The null-conditional call plus clearing the field lets Dispose run more than once.
			_configurationManager?.Dispose();
			_configurationManager = null;
		}
	}
}
