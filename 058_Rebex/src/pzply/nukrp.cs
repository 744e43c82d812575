/*
 * Loads typed configuration from YAML with YamlDotNet, using camelCase names and two extra type
 * converters. The default object deserializer is replaced by one that first offers each mapping
 * key to an optional NodeOverride. That override can consume the value itself and queue callbacks,
 * which run on the finished object before FluentValidation checks it. Serializing uses the same
 * converters and omits nulls. AccountRights grants LSA account rights to a SID through an opened
 * policy handle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using FluentValidation;
using FluentValidation.Results;
using Serilog;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;
using YamlDotNet.Serialization.NodeDeserializers;
using YamlDotNet.Serialization.TypeInspectors;
using YamlDotNet.Serialization.TypeResolvers;
using YamlDotNet.Serialization.Utilities;

namespace pzply;

public class ObjectNodeOverrideDeserializer<T> : INodeDeserializer
{
	private readonly IObjectFactory objectFactory;

	private readonly ITypeInspector typeInspector;

	private readonly bool ignoreUnmatched;

	private readonly NodeOverride<T> nodeOverride;

	/// <summary>
	/// Copies the wrapped deserializer's factory, type inspector and unmatched-key setting by
	/// reading its private fields through reflection. If a field name is not found, GetField
	/// returns null and construction fails.
	/// </summary>
	public ObjectNodeOverrideDeserializer(ObjectNodeDeserializer ond, NodeOverride<T>? nodeOverride = null)
	{
		objectFactory = GetPrivateField<IObjectFactory>(global::ag.aw(573), ond);
		typeInspector = GetPrivateField<ITypeInspector>(global::ag.aw(527), ond);
		ignoreUnmatched = GetPrivateField<bool>(global::ag.aw(536), ond);
		this.nodeOverride = nodeOverride;
	}

	public bool Deserialize(IParser parser, Type expectedType, Func<IParser, Type, object?> nestedObjectDeserializer, out object? value)
	{
		if (parser.TryConsume<MappingStart>(out var _))
		{
			value = objectFactory.Create(expectedType);
			// The closure below captures target, so a property filled in later still writes to
			// this object.
			object target = value;
			while (!parser.Accept<MappingEnd>(out var _))
			{
				Scalar scalar = parser.Consume<Scalar>();
				// A key the override accepts is assumed to have had its value consumed by the
				// override, so the loop moves on to the next key.
				if (nodeOverride != null && nodeOverride.Override(value, scalar.Value, parser, nestedObjectDeserializer))
				{
					continue;
				}
				IPropertyDescriptor property = typeInspector.GetProperty(expectedType, null, scalar.Value, ignoreUnmatched);
				if (property == null)
				{
					// An unknown key returns no property only when unmatched keys are ignored. The
					// key's value and any nested nodes are then skipped.
					parser.SkipThisAndNestedEvents();
					continue;
				}
				object obj = nestedObjectDeserializer(parser, property.Type);
				// A value promise (for example, an alias whose anchor is not resolved yet) writes
				// the converted value once it becomes available.
				if (!(obj is IValuePromise valuePromise))
				{
					object value2 = TypeConverter.ChangeType(obj, property.Type);
					property.Write(value, value2);
				}
				else
				{
					valuePromise.ValueAvailable += delegate(object v)
					{
						property.Write(target, TypeConverter.ChangeType(v, property.Type));
					};
				}
			}
			parser.Consume<MappingEnd>();
			return true;
		}
		value = null;
		return false;
	}

	private static TValue GetPrivateField<TValue>(string fieldName, ObjectNodeDeserializer deserializer)
	{
		return (TValue)typeof(ObjectNodeDeserializer).GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(deserializer);
	}
}

/// <summary>
/// A subclass decides per key in Override and may register callbacks with AddCallback. Apply runs
/// those callbacks in the order they were added.
/// </summary>
public abstract class NodeOverride<T>
{
	private readonly IList<Action<T>> callbacks = new List<Action<T>>();

	public abstract bool Override(object obj, string name, IParser parser, Func<IParser, Type, object?> nestedObjectDeserializer);

	public void Apply(T target)
	{
		foreach (Action<T> item in callbacks)
		{
			item(target);
		}
	}

	protected void WarnUnsupported(string? section, string key, string? detail)
	{
		Log.Warning(global::ag.aw(616), section, detail, key);
	}

	protected void AddCallback(Action<T>? callback)
	{
		callbacks.Add(callback);
	}

	protected TValue ReadValue<TValue>(IParser parser, Func<IParser, Type, object?> nestedObjectDeserializer)
	{
		return (TValue)nestedObjectDeserializer(parser, typeof(TValue));
	}
}

public static class YamlConfig
{
	public static T Load<T>(string yaml, Func<NodeOverride<T>>? overrideFactory, AbstractValidator<T>? validator = null, string source = null) where T : new()
	{
		// A fresh override is created for each load, so callbacks from earlier loads are not
		// carried over.
		NodeOverride<T> c = overrideFactory?.Invoke();
		IDeserializer deserializer = CreateDeserializer(c);
		// An empty document deserializes to null, so a default instance is used instead and
		// callbacks and validation still run on it.
		T val = deserializer.Deserialize<T>(yaml) ?? Activator.CreateInstance<T>();
		// Callbacks run after the whole document has been read, before validation.
		c?.Apply(val);
		if (validator != null)
		{
			ValidationResult validationResult = validator.Validate(val);
			// Every failure is logged by severity before the result decides whether the load
			// throws.
			LogValidationResult(validationResult, source);
			if (!validationResult.IsValid)
			{
				throw cklwq.fuacr(new ValidationException(validationResult.Errors));
			}
		}
		return val;
	}

	public static void LogValidationResult(ValidationResult result, string? source)
	{
		foreach (ValidationFailure error in result.Errors)
		{
			switch (error.Severity)
			{
			case Severity.Error:
				Log.Error(global::ag.aw(482), source, error.PropertyName, error.ErrorMessage);
				break;
			case Severity.Warning:
				Log.Warning(global::ag.aw(470), source, error.PropertyName, error.ErrorMessage);
				break;
			case Severity.Info:
				Log.Warning(global::ag.aw(286), error.PropertyName, source, error.ErrorMessage);
				break;
			}
		}
	}

	public static string Serialize<T>(T value)
	{
		return CreateSerializer().Serialize(value);
	}

	private static IDeserializer CreateDeserializer<T>(NodeOverride<T> nodeOverride = null)
	{
		// Replaces only ObjectNodeDeserializer. The replaced instance is passed in as inner, and
		// its settings are copied from it.
		return new DeserializerBuilder().WithNodeDeserializer((INodeDeserializer inner) => new ObjectNodeOverrideDeserializer<T>((ObjectNodeDeserializer)inner, nodeOverride), where =>
		{
			where.InsteadOf<ObjectNodeDeserializer>();
		}).WithTypeConverter(new hjvzu()).WithTypeConverter(new oykja())
			.WithNamingConvention(CamelCaseNamingConvention.Instance)
			.Build();
	}

	private static ISerializer CreateSerializer()
	{
		// OmitNull leaves null properties out of the YAML.
		return new SerializerBuilder().WithTypeConverter(new hjvzu()).WithTypeConverter(new oykja()).WithNamingConvention(CamelCaseNamingConvention.Instance)
			.ConfigureDefaultValuesHandling(DefaultValuesHandling.OmitNull)
			.Build();
	}
}

public static class AccountRights
{
	public const string ServiceLogonRight = "SeServiceLogonRight";

	/// <summary>
	/// The policy handle is closed in finally even when adding rights fails. A failed close also
	/// throws.
	/// </summary>
	public static void AddRights(SecurityIdentifier account, params string[] rights)
	{
		nint h = OpenPolicy();
		try
		{
			bxyqk.ddalc[] lsaRights = Array.ConvertAll(rights, (string right) => new bxyqk.ddalc(right));
			CheckStatus(bxyqk.nqeja.LsaAddAccountRights(h, GetSidBytes(account), lsaRights, (uint)rights.Length));
		}
		finally
		{
			CheckStatus(bxyqk.nqeja.LsaClose(h));
		}
	}

	/// <summary>
	/// A zero status means success. Any other NTSTATUS is mapped to a Win32 error code and thrown
	/// as Win32Exception.
	/// </summary>
	private static void CheckStatus(uint status)
	{
		if (status != 0)
		{
			uint errorCode = bxyqk.nqeja.LsaNtStatusToWinError(status);
			throw new System.ComponentModel.Win32Exception((int)errorCode);
		}
	}

	private static byte[] GetSidBytes(SecurityIdentifier account)
	{
		// The buffer is sized from BinaryLength so the SID's binary form fits exactly.
		byte[] array = new byte[account.BinaryLength];
		account.GetBinaryForm(array, 0);
		return array;
	}

	private static nint OpenPolicy()
	{
		bxyqk.ygwle policyOptions = default(bxyqk.ygwle);
		nint phPolicy;
		CheckStatus(bxyqk.nqeja.LsaOpenPolicy(IntPtr.Zero, ref policyOptions, 8191, out phPolicy));
		return phPolicy;
	}
}
