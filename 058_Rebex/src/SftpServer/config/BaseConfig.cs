/*
 * Loads YAML text into a configuration object of type T and writes such objects back to YAML.
 * ConfigHelper.Deserialize builds a YamlDotNet deserializer in which YamlNodeOverride takes the
 * place of the stock object deserializer, so each mapping key is first offered to a type-specific
 * LoadData hook before normal property matching. After the object is built, LoadData runs its
 * queued post-load actions. An optional FluentValidation validator then logs each failure and
 * throws only when a failure has error severity. ExceptionToString turns a YAML parse error into a
 * numbered source excerpt with a caret marker.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using FluentValidation;
using Serilog;
using SftpServer.Constants;
using SftpServer.exceptions;
using SftpServer.extensions;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;
using YamlDotNet.Serialization.NodeDeserializers;

namespace SftpServer.config;

public class YamlNodeOverride<T> : INodeDeserializer
{
    private readonly IObjectFactory _factory;
    private readonly ITypeInspector _typeDescriptor;
    private readonly bool           _ignoreUnmatched;
    private readonly LoadData<T>    _wrappedOverride;

    /// <summary>
    /// The factory, type inspector and ignore-unmatched setting are read by reflection from the
    /// private fields objectFactory, typeDescriptor and ignoreUnmatched of the wrapped
    /// ObjectNodeDeserializer, so this class matches properties the same way it does.
    /// </summary>
    public YamlNodeOverride (ObjectNodeDeserializer ond, LoadData<T> nodeOverride = null)
    {
        _factory = GetPrivateValue<IObjectFactory> ("objectFactory");
        _typeDescriptor = GetPrivateValue<ITypeInspector> ("typeDescriptor");
        _ignoreUnmatched = GetPrivateValue<bool> ("ignoreUnmatched");

        _wrappedOverride = nodeOverride;

        TValue GetPrivateValue<TValue> (string fieldName) => (TValue)typeof (ObjectNodeDeserializer).GetField (fieldName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue (ond);
    }

    public bool Deserialize (IParser parser, Type expectedType, Func<IParser, Type, object> nestedObjectDeserializer, out object value)
    {
        // Only mapping nodes are handled here. For any other node it returns false, so the next
        // node deserializer in the chain can try.
        if (parser.TryConsume<MappingStart> (out _))
        {
            value = _factory.Create (expectedType);

            while (!parser.Accept<MappingEnd> (out _))
            {
                // Each key must be a scalar, because Consume throws on any other event.
                var scalar = parser.Consume<Scalar> ();

                // A true result means the hook has already consumed this key's value, so normal
                // property lookup is skipped.
                if (_wrappedOverride != null &&
                    _wrappedOverride.Override (value, scalar.Value, parser, nestedObjectDeserializer))
                    continue;

                var property = _typeDescriptor.GetProperty (expectedType, null, scalar.Value, _ignoreUnmatched);

                // For a key with no matching property, its value and everything nested under it
                // are skipped, so the parser moves on to the next key.
                if (property == null) parser.SkipThisAndNestedEvents ();
                else
                {
                    var propertyValue = nestedObjectDeserializer (parser, property.Type);

                    // The value is not available yet, so the target object is captured and the
                    // converted value is written when the promise fires.
                    if (propertyValue is IValuePromise vp)
                    {
                        var target = value;
                        vp.ValueAvailable += v => property.Write (target, YamlDotNet.Serialization.Utilities.TypeConverter.ChangeType (v, property.Type));
                    }
                    else
                    {
                        var v = YamlDotNet.Serialization.Utilities.TypeConverter.ChangeType (propertyValue, property.Type);
                        property.Write (value, v);
                    }
                }
            }

            // Accept only looked at the end event, so it is consumed here to leave the parser
            // after the mapping.
            parser.Consume<MappingEnd> ();
            return true;
        }

        value = null;
        return false;
    }
}

/// <summary>
/// A per-type hook used during loading: Override may take over individual keys, and actions
/// registered with ConfigureOverride run on the finished object when EmitOverride is called.
/// </summary>
public abstract class LoadData<T>
{
    public abstract bool Override (object obj, string name, IParser parser,
        Func<IParser, Type, object> nestedObjectDeserializer);

    private readonly IList<Action<T>> _configureOverrides = new List<Action<T>> ();

    /// <summary>
    /// Actions run in the order they were registered.
    /// </summary>
    public void EmitOverride (T obj) { foreach (var configureOverride in _configureOverrides) configureOverride (obj); }

    /// <summary>
    /// Logs a warning that the named key could not be mapped onto the given field of the given
    /// type.
    /// </summary>
    protected void NoMapField (string typeName, string name, string fieldName) { Log.Warning ("[{typeName}] [{fieldName}] 字段属性 '{name}' 无法被映射", typeName, fieldName, name); }

    protected void ConfigureOverride (Action<T> action) { _configureOverrides.Add (action); }

    /// <summary>
    /// Reads the current YAML value as TValue through the same nested deserializer, so converters
    /// and naming rules still apply.
    /// </summary>
    protected TValue StaticDeserialize<TValue> (IParser parser,
        Func<IParser,   Type, object> nestedObjectDeserializer) =>
        (TValue)nestedObjectDeserializer (parser, typeof (TValue));
}

public static class YamlDotNetExtensions
{
    public static string ExceptionToString (this YamlDotNet.Core.YamlException ex, string sourceCode)
    {
        var        sourceLines = SplitLines (sourceCode);
        var        startLine   = Math.Max (ex.Start.Line - 3, 1);
        // On a single-line error the carets start at the start column; on a multi-line error they
        // start at column 1 of the end line.
        var        lineCountri = ex.Start.Line == ex.End.Line ? ex.Start.Column : 1;
        var        endLine     = Math.Min (ex.End.Line + 2, sourceLines.Count);
        StringBuilder stringBuilder     = new StringBuilder ();
        stringBuilder.AppendLine ();

        for (var i = startLine; i <= endLine; ++i)
        {
            stringBuilder.AppendLine ($"{i,4} | {sourceLines[i - 1]}");

            if (i == ex.End.Line)
                stringBuilder.AppendLine ("".PadLeft (6 + lineCountri - 1) + "".PadLeft (ex.End.Column - lineCountri + 1, '^'));
        }

        return stringBuilder.ToString ();

        IList<string> SplitLines (string str)
        {
            List<string> result = new List<string> ();

            using (var sr = new StringReader (str))
            {
                // ReadLine splits on \n, \r\n or \r and drops the line endings.
                while (sr.ReadLine () is { } line)
                    result.Add (line);
            }

            return result.AsReadOnly();
        }
    }
}

public static class ConfigHelper
{
    /// <summary>
    /// Each call creates a new LoadData from the factory, so queued post-load actions are never
    /// shared between loads.
    /// </summary>
    public static T Deserialize<T> (string     sourceCode,
        Func<LoadData<T>> func,
        AbstractValidator<T> validator = null, string validateFilePath = null) where T : new()
    {
        LoadData<T> loadData = null;
        if (func != null) loadData = func.Invoke ();

        var deserializer = CreateDeserializer (loadData);
        // An empty document deserializes to null and is replaced with a default T.
        var properties    = deserializer.Deserialize<T> (sourceCode) ?? new T ();
        // Post-load actions run only after every key has been read, so they see the fully built
        // object.
        loadData?.EmitOverride(properties);

        if (validator != null)
        {
            var r = validator.Validate (properties);
            Validate (r, validateFilePath);

            // Only errors stop loading; warnings and infos are logged but do not stop
            // loading.
            if (r.Errors.Exists (e => e.Severity == FluentValidation.Severity.Error)) throw new ValidationException (r.Errors);
        }

        return properties;
    }

    /// <summary>
    /// Logs each failure at its own severity. Info results are logged as warnings, with the
    /// property name placed before the file path.
    /// </summary>
    public static void Validate (FluentValidation.Results.ValidationResult result, string filePath)
    {
        foreach (var r in result.Errors)
        {
            switch (r.Severity)
            {
            case FluentValidation.Severity.Error:
                Log.Error ("[{filePath}] {PropertyName} {ErrorMessage}", filePath, r.PropertyName, r.ErrorMessage);
                break;
            case FluentValidation.Severity.Warning:
                Log.Warning ("[{filePath}] {PropertyName} {ErrorMessage}", filePath, r.PropertyName, r.ErrorMessage);
                break;
            case FluentValidation.Severity.Info:
                Log.Warning ("[{PropertyName}] [{filePath}] {ErrorMessage}", r.PropertyName, filePath, r.ErrorMessage);
                break;
            default:
                break;
            }
        }
    }

    public static string Serialize<T> (T obj)
    {
        var serializer = CreateSerializer ();
        return serializer.Serialize (obj);
    }

    /// <summary>
    /// Puts YamlNodeOverride in place of the built-in object deserializer and hands it the original
    /// instance so it can copy that instance's settings. Keys are matched in camel case, and the
    /// size and time-span converters run for their types.
    /// </summary>
    private static IDeserializer CreateDeserializer<T> (LoadData<T> loadData = null) =>
        new DeserializerBuilder ()
           .WithNodeDeserializer (
                inner => new YamlNodeOverride<T> ((ObjectNodeDeserializer)inner, loadData),
                s => s.InsteadOf<ObjectNodeDeserializer> ())
           .WithTypeConverter (new SizeUnitTypeConverter ())        // 使用属性自定义单位
           .WithTypeConverter (new TimespanTypeConverter ()) 
           .WithNamingConvention (CamelCaseNamingConvention.Instance) // 骆峰式命名
           .Build ();

    /// <summary>
    /// Uses the same converters and naming as the deserializer so that written YAML reads back the
    /// same way. Properties that are null are left out.
    /// </summary>
    private static ISerializer CreateSerializer () =>
        new SerializerBuilder ()                                      // 创建序列化构造器
           .WithTypeConverter (new SizeUnitTypeConverter ())          // 使用属性自定义单位
           .WithTypeConverter (new TimespanTypeConverter ())
           .WithNamingConvention (CamelCaseNamingConvention.Instance) // 骆峰式命名
           .ConfigureDefaultValuesHandling (DefaultValuesHandling.OmitNull).Build ();
}
