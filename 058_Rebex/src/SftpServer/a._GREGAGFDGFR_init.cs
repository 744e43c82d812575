/*
 * Loads YAML into a model of type T and writes models back out, with a hook that can take over
 * single mapping keys. Load asks overrideFactory for a NodeOverride and builds a deserializer
 * whose object-mapping step is OverridingObjectNodeDeserializer. It then deserializes, runs the
 * post actions the override queued, and validates, logging each failure and throwing when the
 * result is not valid. Both directions use camelCase names and the converters qmhpx and hqbkk.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using FluentValidation;
using FluentValidation.Results;
using Serilog;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NodeDeserializers;
using YamlDotNet.Serialization.Utilities;

namespace SftpServer;

/// <summary>
/// Configuration loading.
/// </summary>
public static class ConfigLoader
{
    /// <summary>
    /// Effective configuration loader.
    /// </summary>
    public static T Load<T>(string yaml, Func<NodeOverride<T>?>? overrideFactory, FluentValidation.AbstractValidator<T>? val = null, string? name = null) where T : new()
    {
        // Called once per Load; the instance it returns serves the whole document, and its post
        // actions run once below.
        var overRef = overrideFactory?.Invoke();
        IDeserializer deserializer = BuildDeserializer(overRef);

        // When the deserializer yields null, a default-constructed T is used instead.
        T model = deserializer.Deserialize<T>(yaml) ?? new T();
        // Post actions run after the whole tree is built and before validation, so the validator
        // sees the adjusted model.
        overRef?.ApplyPostActions(model);

        if (val is not null)
        {
            ValidationResult valres = val.Validate(model);
            LogResults(valres, name);

            // The exception carries every failure, and it passes through dktly.omvrr before it is
            // thrown.
            if (!valres.IsValid) throw dktly.omvrr(new ValidationException(valres.Errors));
        }

        return model;
    }

    public static void LogResults(ValidationResult valres, string? name)
    {
        foreach (var error in valres.Errors)
        {
            switch (error.Severity)
            {
                case Severity.Error:
                    Log.Error(global::ah.ax(1793), name, error.PropertyName, error.ErrorMessage);
                    break;
                case Severity.Warning:
                    Log.Warning(global::ah.ax(1877), name, error.PropertyName, error.ErrorMessage);
                    break;
                case Severity.Info:
                    Log.Warning(global::ah.ax(1693), error.PropertyName, name, error.ErrorMessage);
                    break;
            }
        }
    }

    public static string Serialize<T>(T mod) => BuildSerializer().Serialize(mod);

    private static IDeserializer BuildDeserializer<T>(NodeOverride<T>? overRef = null)
    {
        // The original ObjectNodeDeserializer is handed to its replacement, which copies its
        // settings; camelCase maps a key maxSessions to a property MaxSessions.
        return new DeserializerBuilder()
            .WithNodeDeserializer(x => new OverridingObjectNodeDeserializer<T>((ObjectNodeDeserializer) x, overRef), s => s.InsteadOf<ObjectNodeDeserializer>())
            .WithTypeConverter(new qmhpx())
            .WithTypeConverter(new hqbkk())
            .WithNamingConvention(YamlDotNet.Serialization.NamingConventions.CamelCaseNamingConvention.Instance)
            .Build();
    }

    private static ISerializer BuildSerializer()
    {
        // Null properties are omitted, so unset optional settings are not written.
        return new SerializerBuilder()
            .WithTypeConverter(new qmhpx())
            .WithTypeConverter(new hqbkk())
            .WithNamingConvention(YamlDotNet.Serialization.NamingConventions.CamelCaseNamingConvention.Instance)
            .ConfigureDefaultValuesHandling(YamlDotNet.Serialization.DefaultValuesHandling.OmitNull)
            .Build();
    }
}

/// <summary>
/// Deserializer that overrides whole nodes of some type.
/// </summary>
public abstract class NodeOverride<T0>
{
    /// <returns>True if default deserialization mechanism should be preempted.</returns>
    /// <remarks>Called after the ctor of expectedType finished, so the object has default values set. If already set, use it in your consumation of all props and vars tho.</remarks>
    public abstract bool Override(object obj, string name, IParser parser, Func<IParser, Type, object> nestedObjectDeserializer);

    /// <summary>
    /// Actions run in the order they were added; the list is never cleared, so a second call runs
    /// them all again.
    /// </summary>
    public void ApplyPostActions(T0 mod)
    {
        foreach (var act in postActions) act(mod);
    }

    private readonly IList<Action<T0>> postActions = new List<Action<T0>>();

    protected void LogWarning(string pe, string pd, string pn)
    {
        Log.Warning(global::ah.ax(1935), pe, pn, pd);
    }

    protected void AddPostAction(Action<T0> act)
    {
        postActions.Add(act);
    }

    /// <summary>
    /// Deserializes the value at the parser's current position through the chain passed into
    /// Override; the cast throws if the chain returns another type.
    /// </summary>
    protected TValue DeserializeNested<TValue>(IParser regionParser, Func<IParser, Type, object> nestedObjectDeserializer)
        => (TValue) nestedObjectDeserializer(regionParser, typeof(TValue));
}

/// <summary>
/// Object node deser.
/// </summary>
public class OverridingObjectNodeDeserializer<T0> : INodeDeserializer
{
    /// <summary>
    /// Copied from the wrapped deserializer, so objects are created, properties resolved and
    /// unknown keys treated as they are there.
    /// </summary>
    private readonly IObjectFactory objectFactory;
    private readonly ITypeInspector typeInspector;
    private readonly bool ignoreUnmatched;
    private readonly NodeOverride<T0>? nodeOverride;

    /// <summary>
    /// Object node deser ctor.
    /// </summary>
    public OverridingObjectNodeDeserializer(ObjectNodeDeserializer ond, NodeOverride<T0>?nodeOverride = null)
    {
        // If a named field is absent, GetField returns null, and the null-forgiving access throws
        // NullReferenceException here.
        objectFactory = GetPrivateField<IObjectFactory>(ond, "_objectFactory");
        typeInspector = GetPrivateField<ITypeInspector>(ond, "_typeInspector");
        ignoreUnmatched = GetPrivateField<bool>(ond, "_ignoreUnmatched");
        this.nodeOverride = nodeOverride;
    }

    /// <summary>
    /// Deserializes a mapping into an object, letting the override handle properties first.
    /// </summary>
    public bool Deserialize(IParser parser, Type expectedType, Func<IParser, Type, object> nestedObjectDeserializer, out object? value)
    {
        // Returning false without consuming anything lets the next node deserializer handle
        // non-mapping nodes.
        if (!parser.TryConsume<MappingStart>(out _))
        {
            value = null;
            return false;
        }

        value = objectFactory.Create(expectedType);
        // A copy for the promise callback below, since a lambda cannot capture an out parameter.
        var target = value;

        while (!parser.Accept<MappingEnd>(out _))
        {
            var propertyName = parser.Consume<Scalar>().Value;

            // True means the override has read all of this key's value events; otherwise the next
            // Consume<Scalar> would take part of the value as a key.
            if (nodeOverride is not null && nodeOverride.Override(value, propertyName, parser, nestedObjectDeserializer)) continue;

            var typeDescriptor = typeInspector.GetProperty(expectedType, null, propertyName, ignoreUnmatched); // try to find the property by name
            if (typeDescriptor == null)
            {
                // Keys without a matching property have their whole value skipped, nested nodes
                // included.
                parser.SkipThisAndNestedEvents();
                continue;
            }

            var deserialized = nestedObjectDeserializer(parser, typeDescriptor.Type);
            var propertyValue = deserialized as IValuePromise;
            // A promise stands for a value resolved later, such as an alias, so its write is
            // deferred until ValueAvailable fires.
            if (propertyValue == null)
            {
                var convertedValue = TypeConverter.ChangeType(deserialized, typeDescriptor.Type);
                typeDescriptor.Write(value, convertedValue);
            }
            else
            {
                propertyValue.ValueAvailable += v => typeDescriptor.Write(target, TypeConverter.ChangeType(v, typeDescriptor.Type));
            }
        }

        // The loop only peeked at MappingEnd with Accept, so it is consumed here.
        parser.Consume<MappingEnd>();
        return true;
    }

    private static TValue GetPrivateField<TValue>(ObjectNodeDeserializer ond, string field) => (TValue) typeof(ObjectNodeDeserializer).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(ond)!;
}
