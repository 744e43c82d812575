using Rebex.SftpServer.Config.YamlConfig;
using System;

namespace qdhhk
{
    /// <summary>
    /// Represents configuration state - configuration to be used, or an error
    /// </summary>
    public class ConfigurationState
    {
        /// <summary>
        /// Private so every instance comes from a factory or Empty, keeping the combinations of set
        /// properties fixed.
        /// </summary>
        private ConfigurationState() { }

        /// <summary>
        /// Load failure: Configuration, ValidationError and Endpoints all stay null.
        /// </summary>
        public static ConfigurationState FromError(Exception error) => new ConfigurationState()
        {
            LoadError = error ?? throw new ArgumentNullException(nameof(error))
        };

        /// <summary>
        /// Parsed but failed validation: Configuration is set, Endpoints stays null, so
        /// GetEndpoints throws the validation error.
        /// </summary>
        public static ConfigurationState FromInvalid(ServerConfigurationYaml configuration, Exception validationError) => new ConfigurationState()
        {
            Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration)),
            ValidationError = validationError ?? throw new ArgumentNullException(nameof(validationError))
        };

        /// <summary>
        /// Only this factory sets Endpoints, so a non-null Endpoints means valid configuration.
        /// </summary>
        public static ConfigurationState FromValid(ServerConfigurationYaml configuration, uqeds endpoints) => new ConfigurationState()
        {
            Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration)),
            Endpoints = endpoints ?? throw new ArgumentNullException(nameof(endpoints))
        };

        /// <summary>
        /// A value indicating that neither a configuration nor a loading error is present
        /// </summary>
        public bool IsNotLoaded => Configuration == null && LoadError == null;

        /// <summary>
        /// Gets the deserialized configuration, or null if it's an error
        /// </summary>
        public ServerConfigurationYaml? Configuration { get; private set; } = null!;

        /// <summary>
        /// Gets the exception thrown when deserializing configuration, or null if it's not
        /// </summary>
        public Exception? LoadError { get; private set; } = null!;

        /// <summary>
        /// Gets the exception thrown when running validation, or null if it's not
        /// </summary>
        public Exception? ValidationError { get; private set; } = null!;

        /// <summary>Gets the endpoint configuration instance.</summary>
        public uqeds? Endpoints { get; private set; } = null!;

        /// <summary>
        /// Gets the effective endpoint configuration.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if no endpoint configuration and no stored error exist.
        /// </exception>
        public uqeds GetEndpoints() => Endpoints ?? throw LoadError ?? ValidationError ?? new InvalidOperationException(IsNotLoaded ? "Endpoint configuration was not loaded from .yaml files, or contains errors" : "Configuration contains errors");

        /// <summary>
        ///     An instance of <see cref="ConfigurationState" /> holding no configuration.
        /// </summary>
        public static readonly ConfigurationState Empty = new();
    }
}
