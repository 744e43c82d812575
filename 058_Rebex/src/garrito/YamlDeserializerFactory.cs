/*
 * Builds YamlDotNet deserializers and serializers with camelCase names and two custom type
 * converters for configuration files. Deserialize parses with the override-aware node deserializer
 * and replaces an empty result with a new T. It then runs the override's final actions, validates
 * the result and logs every failure before throwing on an invalid result.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NodeDeserializers;
using YamlDotNet.Serialization.TypeConverters;

namespace garrito
{
    public static class YamlDeserializerFactory
    {
        public static T Deserialize<T>(string yaml, Func<ConfigurationDeserializationOverrideBase<T>> overrideFactory, AbstractValidator<T> validator = null, string fileName = null)
            where T : new()
        {
            // The factory is called once per Deserialize, so each call gets its own override and
            // its own list of final actions.
            ConfigurationDeserializationOverrideBase<T> deserializationOverride = null;
            if (overrideFactory != null)
                deserializationOverride = overrideFactory();

            var deserializer = BuildDeserializer<T>(deserializationOverride);
            var result = deserializer.Deserialize<T>(yaml);
            // An empty document deserializes to null, so the defaults then come from T's
            // parameterless constructor.
            if (result == null)
                result = new T();
            // Final actions see the completed object and run before validation.
            deserializationOverride?.ApplyFinalResultActions(result);

            if (validator != null)
            {
                var validationResult = validator.Validate(result);
                // All failures are logged before the validity check, so warnings appear even when
                // the configuration is accepted.
                LogValidationResult(validationResult, fileName);

                if (!validationResult.IsValid)
                    throw umnph.gtkow(new ValidationException(validationResult.Errors), null);
            }

            return result;
        }


        public static void LogValidationResult(ValidationResult validationResult, string fileName)
        {
            foreach (var failure in validationResult.Errors)
            {
                // Info-severity failures are logged at warning level, like warnings.
                switch (failure.Severity)
                {
                    case Severity.Error:
                        Serilog.Log.Error("configuration error ({fileName}): {propertyName} (rule: {rule})", fileName, failure.PropertyName, failure.ErrorMessage);
                        break;
                    case Severity.Warning:
                        Serilog.Log.Warning("configuration warning ({fileName}): {propertyName} (rule: {rule})", fileName, failure.PropertyName, failure.ErrorMessage);
                        break;
                    case Severity.Info:
                        Serilog.Log.Warning("configuration information ({fileName}): {propertyName} (rule: {rule})", failure.PropertyName, fileName, failure.ErrorMessage);
                        break;
                }
            }
        }


        public static string Serialize<T>(T value)
             => BuildSerializer().Serialize(value);

        /// <summary>
        /// Registers the override-aware deserializer in place of the stock ObjectNodeDeserializer.
        /// It receives the stock instance to copy settings from, and the same override for every
        /// mapping.
        /// </summary>
        private static IDeserializer BuildDeserializer<T>(ConfigurationDeserializationOverrideBase<T> deserializationOverride = null)
            => new DeserializerBuilder()
            .WithNodeDeserializer<OverridableObjectNodeDeserializer<T>>(inner => new OverridableObjectNodeDeserializer<T>((ObjectNodeDeserializer)inner, deserializationOverride), where => where.InsteadOf<ObjectNodeDeserializer>())
            .WithTypeConverter(new wzhwl())
            .WithTypeConverter(new lxyyy())
            .WithNamingConvention(YamlDotNet.Serialization.NamingConventions.CamelCaseNamingConvention.Instance)
            .Build();

        /// <summary>
        /// Uses the same converters and naming as the deserializer, and omits properties whose
        /// value is null.
        /// </summary>
        private static ISerializer BuildSerializer()
            => new SerializerBuilder()
            .WithTypeConverter(new wzhwl())
            .WithTypeConverter(new lxyyy())
            .WithNamingConvention(YamlDotNet.Serialization.NamingConventions.CamelCaseNamingConvention.Instance)
            .ConfigureDefaultValuesHandling(YamlDotNet.Serialization.DefaultValuesHandling.OmitNull)
            .Build();
    }
}
