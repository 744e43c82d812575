/*
 * Holds the outcome of one configuration load as an immutable object in one of four states. None
 * means nothing has been loaded, Error means parsing failed, ValidationFailure means the data
 * parsed but is invalid, and Success holds the converted Configuration. The private constructor
 * forces creation through these factories, and each factory rejects a null for the values its
 * state requires. AssertLoaded turns whichever state is present into either the Configuration or
 * an exception.
 */
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Config.RuntimeConfig.HostOptions;
using Rebex.SftpServer.Config.RuntimeConfig.WatchOptions;

namespace Rebex.SftpServer.Config.YamlConfig
{
	public class RuntimeConfigHandler
	{
		private RuntimeConfigHandler()
		{
		}

		/// <summary>
		/// Only the exception is stored here: ConfigurationYaml and Configuration stay null, since
		/// parsing never produced them.
		/// </summary>
		public static RuntimeConfigHandler Error(int initialConfigLength, System.Exception error)
		{
			return new RuntimeConfigHandler
				{ InitialConfigLength = initialConfigLength, ConfigurationValidationException = error ?? throw new System.ArgumentNullException(ResourceStrings. ArgumentNullException_ErrorConfiguration) };
		}

		public static RuntimeConfigHandler ValidationFailure(int initialConfigLength, ServerConfigurationYaml configuration, System.Exception validationException)
		{
			return new RuntimeConfigHandler
				{
					InitialConfigLength = initialConfigLength,
					ConfigurationYaml = configuration ?? throw new System.ArgumentNullException(ResourceStrings.ArgumentNullException_SuccessConfigurationYaml),
					ConfigurationValidationObjectException = validationException ?? throw new System.ArgumentNullException(nameof(validationException))
				};
		}

		public static RuntimeConfigHandler Success(int initialConfigLength, ServerConfigurationYaml configuration, Configuration result)
		{
			return new RuntimeConfigHandler
				{
					InitialConfigLength = initialConfigLength, 
					ConfigurationYaml = configuration ?? throw new System.ArgumentNullException(ResourceStrings.ArgumentNullException_SuccessConfigurationYaml),
					Configuration = result ?? throw new System.ArgumentNullException(ResourceStrings.ArgumentNullException_SuccessConfiguration)
				};
		}

		/// <summary>
		/// Across the four factories, only None leaves both values null: ValidationFailure and
		/// Success set ConfigurationYaml, and Error sets the exception.
		/// </summary>
		public bool IsDefault => ConfigurationYaml == null && ConfigurationValidationException == null;

		/// <summary>
		/// Length of the raw data that was read; None leaves it at 0.
		/// </summary>
		public int InitialConfigLength { get; private set; }

		public ServerConfigurationYaml ConfigurationYaml { get; private set; }

		public System.Exception ConfigurationValidationException { get; private set; }

		/// <summary>
		/// Set only by ValidationFailure, which keeps it apart from the parse error held in
		/// ConfigurationValidationException.
		/// </summary>
		public System.Exception ConfigurationValidationObjectException { get; private set; }

		public Configuration Configuration { get; private set; }

		public Configuration AssertLoaded()
		{
			// Success returns Configuration. Error throws the stored parse exception,
			// ValidationFailure throws the stored validation exception, and None, where IsDefault
			// is true, throws an InvalidOperationException asking the caller to wait.
			return Configuration ?? throw (ConfigurationValidationException
			                               ?? ConfigurationValidationObjectException
			                               ?? (IsDefault
				                               ? new System.InvalidOperationException($"You should wait until the service has loaded the configuration '{nameof(Configuration)}'.")
				                               : new System.InvalidOperationException("The configuration could not be loaded.")));
		}

		/// <summary>
		/// Handler without a configuration and without an error.
		/// </summary>
		public static readonly RuntimeConfigHandler None = new RuntimeConfigHandler();
	}
}
