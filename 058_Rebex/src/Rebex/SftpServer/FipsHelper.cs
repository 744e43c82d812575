/*
 * Reads and writes configuration objects as YAML, using camelCase property names and enums written
 * as strings. The serializer and deserializer are built fresh on each call with the same
 * conventions. Deserialization can run a FluentValidation validator. It logs every failure through
 * Serilog and throws a ValidationException, passed through ExceptionLogger, when the result is not
 * valid.
 */
using System.Linq.Expressions;

using FluentValidation;
using FluentValidation.Results;

using Serilog;

using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;

namespace Rebex.SftpServer;
using Severity = FluentValidation.Severity;

public static class FipsHelper
{
    public static T DeserializeYaml<T>(string yaml, AbstractValidator<T> validator = null, string source = null)
        where T : new()
    {
        IDeserializer deserializer = CreateYamlDeserializer();
        // An empty document deserializes to null, so a default-constructed T is returned instead;
        // the new() constraint exists for this.
        T value = deserializer.Deserialize<T>(yaml) ?? new T();

        if (validator is not null)
        {
            ValidationResult validationResult = validator.Validate(value);
            // Failures are logged before the validity check, so every one of them is in the log
            // before any exception is thrown.
            LogValidationResult(validationResult, source);

            if (!validationResult.IsValid)
                throw ExceptionLogger.Log(new ValidationException(validationResult.Errors));
        }

        return value;
    }

    /// <summary>
    /// Writes one log entry per failure, with the level chosen by the failure's severity; source
    /// names where the YAML came from and may be null.
    /// </summary>
    public static void LogValidationResult(ValidationResult validationResult, string source)
    {
        foreach (ValidationFailure failure in validationResult.Errors)
        {
            switch (failure.Severity)
            {
                case Severity.Error:
                    Log.Error("Error in {Source:l} for {PropertyName:l}: {Error:l}", source, failure.PropertyName, failure.ErrorMessage);
                    break;

                case Severity.Warning:
                    Log.Warning("Warning in {Source:l} for {PropertyName:l}: {Warning:l}", source, failure.PropertyName, failure.ErrorMessage);
                    break;

                case Severity.Info:
                    Log.Warning("Info for {PropertyName:l} in {Source:l}: {Info:l}", failure.PropertyName, source, failure.ErrorMessage);
                    break;
            }
        }
    }


    public static string SerializeYaml<T>(T x)
    {
        ISerializer serializer = CreateYamlSerializer();

        return serializer.Serialize(x);
    }

    private static IDeserializer CreateYamlDeserializer() => new DeserializerBuilder()
        .WithTypeConverter(new YamlStringEnumConverter())
        .WithNamingConvention(CamelCaseNamingConvention.Instance)
        .Build();

    private static ISerializer CreateYamlSerializer() => new SerializerBuilder()
        .WithTypeConverter(new YamlStringEnumConverter())
        .WithNamingConvention(CamelCaseNamingConvention.Instance)
        .ConfigureDefaultValuesHandling(DefaultValuesHandling.OmitDefaults)
        .Build();
}
