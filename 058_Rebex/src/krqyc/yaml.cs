namespace krqyc;

using System;
using FluentValidation;
using FluentValidation.Results;
using Serilog;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;
using YamlDotNet.Serialization.NodeDeserializers;

/// <summary>
/// Helper for modern YAML deserialization.
/// </summary>
public static class yaml
{
	/// <summary>
	/// Constructs a deserializer with naming convention, type converters and custom node deserializer (to support class mapping with non-default constructor).
	/// 
	/// Optionally accepts additional validator, which will be executed after successful deserialization from yaml.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <param name="text"></param>
	/// <param name="objFactory"></param>
	/// <param name="validator"></param>
	/// <param name="schemaName"></param>
	/// <returns></returns>
	public static T deserialize<T>(string text, Func<Callback<T>> objFactory, AbstractValidator<T> validator = null, string schemaName = null)
		where T : new()
	{
		Callback<T> cb;

		// use the factory if given
		if (objFactory == null)
			cb = null;
		else
			cb = objFactory();

		var d = deserializer(cb);
		var obj = d.Deserialize<T>(text) ?? new T();
		cb?.invokeCallback(obj);

		if (validator != null)
		{
			// Validation runs only after the callback has completed the object, so rules see the
			// fully built value.
			var validationResult = validator.Validate(obj);
			// Errors and warnings are logged before any throw, so a valid result with warnings
			// still reaches the log.
			logValidationErrors(validationResult, schemaName);
			// Only Error severity makes the result invalid; warnings and infos pass through and
			// the object is returned.
			if (validationResult.Errors.Exists(e => e.Severity == Severity.Error))
			{
				throw new ValidationException(validationResult.Errors);
			}
		}

		return obj;
	}

	/// <summary>
	/// Logs errors from a fluent validator.
	/// </summary>
	/// <param name="result"></param>
	/// <param name="file"></param>
	public static void logValidationErrors(ValidationResult result, string file)
	{
		// Each failure is logged by its severity; a severity with no case here is skipped without
		// logging.
		foreach (var error in result.Errors)
			switch (error.Severity)
			{
				case Severity.Error:
					Log.Error("Validation failed: file {file}, property {property}, error: {error}", file, error.PropertyName, error.ErrorMessage);
					break;

				case Severity.Warning:
					Log.Warning("Validation warning: file {file}, property {property}, error: {error}", file, error.PropertyName, error.ErrorMessage);
					break;

				// Info entries go out at warning level, so they show up even when the minimum log
				// level is Warning.
				case Severity.Info:
					Log.Warning("Validation info: property {property}, file {file}, error: {error}", error.PropertyName, file, error.ErrorMessage);
					break;
			}
	}

	/// <summary>
	/// Constructs a serializer with naming convention, type converters.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <param name="obj"></param>
	/// <returns></returns>
	public static string serialize<T>(T obj)
	{
		// serializer with naming convention and type converters
		var yamlSerializer = serializer();

		// Null properties are omitted, so a round trip through deserialize keeps their defaults
		// instead of writing explicit nulls.
		return yamlSerializer.Serialize(obj);
	}

	/// <summary>
	/// Constructs a deserializer with naming convention, type converters and custom node deserializer (to support class mapping with non-default constructor).
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <param name="cb"></param>
	/// <returns></returns>
	private static IDeserializer deserializer<T>(Callback<T> cb = null)
	{
		var builder = new DeserializerBuilder();
		// The custom node deserializer replaces the default object deserializer and wraps it, so
		// each mapped object can pass through the callback.
		var d = builder
				.WithNodeDeserializer(x =>
					new Deserializer<T>((ObjectNodeDeserializer)x, cb),
					s => s.InsteadOf<ObjectNodeDeserializer>()
				)
				.WithTypeConverter(new IPAddressYamlConverter())
				.WithTypeConverter(new AclYamlConverter())
				.WithNamingConvention(CamelCaseNamingConvention.Instance)
				.Build();

		return d;
	}

	/// <summary>
	/// Constructs serializer with naming convention, type converters, note that serializer does not support custom node deserializer.
	/// </summary>
	/// <returns></returns>
	private static ISerializer serializer()
	{
		var builder = new SerializerBuilder();
		var serializer = builder
				.WithTypeConverter(new IPAddressYamlConverter())
				.WithTypeConverter(new AclYamlConverter())
				.ConfigureDefaultValuesHandling(DefaultValuesHandling.OmitNull)
				.WithNamingConvention(CamelCaseNamingConvention.Instance)
				.Build();

		return serializer;
	}
}
