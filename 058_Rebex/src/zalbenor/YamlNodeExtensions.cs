/*
 * Provides typed reading and writing helpers on top of YamlDotNet's representation model. Read
 * methods convert a single node and throw a YamlException carrying the node's start and end marks
 * when its shape or text is wrong. Get methods look a key up first and throw when it is missing or
 * null, while GetOptional methods return null in that case. Unquoted scalars that spell a YAML
 * null are treated exactly like absent keys. Set methods write into a mapping, replacing an
 * existing key's value in place, and remove the key when given null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using YamlDotNet.Core;
using YamlDotNet.RepresentationModel;

namespace zalbenor;

public static class YamlNodeExtensions {
    /// <summary>
    /// A blank scalar, such as a quoted empty string, reads as an empty array. Anything else must
    /// be a sequence, and each child is converted by the delegate in order, giving one element per
    /// item.
    /// </summary>
    public static U[] ReadArray<U>(this YamlNode p0, Func<YamlNode, U> p1) {
        if (p0 is YamlScalarNode t && string.IsNullOrWhiteSpace(t.Value)) {
            return [];
        }

        var seq = p0.AsSequence();
        var res = new U[seq.Children.Count];
        for (int i = 0; i < seq.Children.Count; ++i) {
            res[i] = p1(seq.Children[i]);
        }

        return res;
    }

    public static U[] GetArray<U>(this YamlMappingNode p0, string p1, Func<YamlNode, U> p2) => p0.GetRequiredNode(p1).ReadArray(p2);

    /// <summary>
    /// bool.TryParse accepts only true or false, in any letter case and with surrounding
    /// whitespace, so forms like yes or 1 throw.
    /// </summary>
    public static bool ReadBoolean(this YamlNode p0) {
        var value = p0.ReadString();
        if (bool.TryParse(value, out var result)) {
            return result;
        }

        throw p0.CreateException($"Invalid boolean value: '{value}'.");
    }

    public static bool GetBoolean(this YamlMappingNode p0, string p1) => p0.GetRequiredNode(p1).ReadBoolean();

    /// <summary>
    /// Names are matched ignoring case. Enum.TryParse also accepts numeric text and comma-separated
    /// names.
    /// </summary>
    public static TEnum ReadEnum<TEnum>(this YamlNode p0) where TEnum : struct, Enum {
        var value = p0.ReadString();
        if (Enum.TryParse<TEnum>(value, true, out var result)) {
            return result;
        }

        throw p0.CreateException($"Invalid {typeof(TEnum).Name} value: '{value}'.");
    }

    public static TEnum GetEnum<TEnum>(this YamlMappingNode p0, string p1) where TEnum : struct, Enum => p0.GetRequiredNode(p1).ReadEnum<TEnum>();

    /// <summary>
    /// The value is parsed into a long first and then range-checked. So "0x7FFFFFFF" gives
    /// 2147483647, while "3000000000" parses but is rejected as out of range.
    /// </summary>
    public static int ReadInt32(this YamlNode p0) {
        var value = p0.ReadString();
        if (TryParseInteger(value, out var result) && result is >= int.MinValue and <= int.MaxValue) {
            return (int)result;
        }

        throw p0.CreateException($"Invalid integer value: '{value}'.");
    }

    public static int GetInt32(this YamlMappingNode p0, string p1) => p0.GetRequiredNode(p1).ReadInt32();

    public static long ReadInt64(this YamlNode p0) {
        var value = p0.ReadString();
        if (TryParseInteger(value, out var result)) {
            return result;
        }

        throw p0.CreateException($"Invalid long value: '{value}'.");
    }

    public static long GetInt64(this YamlMappingNode p0, string p1) => p0.GetRequiredNode(p1).ReadInt64();

    public static YamlMappingNode AsMapping(this YamlNode p0) {
        if (p0 is YamlMappingNode map) {
            return map;
        }

        throw p0.CreateException($"Expected a mapping but found {p0.NodeType}.");
    }

    public static U GetMapping<U>(this YamlMappingNode p0, string p1, Func<YamlMappingNode, U> p2) => p2(p0.GetRequiredNode(p1).AsMapping());

    /// <summary>
    /// The optional getters return null both when the key is missing and when its value is a YAML
    /// null. They still throw if a present value is malformed.
    /// </summary>
    public static U[]? GetOptionalArray<U>(this YamlMappingNode p0, string p1, Func<YamlNode, U> p2) => p0.GetOptionalNode(p1)?.ReadArray(p2);

    public static bool? GetOptionalBoolean(this YamlMappingNode p0, string p1) => p0.GetOptionalNode(p1) is { } t ? t.ReadBoolean() : null;

    public static TEnum? GetOptionalEnum<TEnum>(this YamlMappingNode p0, string p1) where TEnum : struct, Enum => p0.GetOptionalNode(p1) is { } t ? t.ReadEnum<TEnum>() : null;

    public static int? GetOptionalInt32(this YamlMappingNode p0, string p1) => p0.GetOptionalNode(p1) is { } t ? t.ReadInt32() : null;

    public static long? GetOptionalInt64(this YamlMappingNode p0, string p1) => p0.GetOptionalNode(p1) is { } t ? t.ReadInt64() : null;

    public static U? GetOptionalMapping<U>(this YamlMappingNode p0, string p1, Func<YamlMappingNode, U> p2) where U : class => p0.GetOptionalNode(p1) is { } t ? p2(t.AsMapping()) : null;

    public static string? GetOptionalString(this YamlMappingNode p0, string p1) => p0.GetOptionalNode(p1)?.ReadString();

    public static string[]? GetOptionalStringArray(this YamlMappingNode p0, string p1) => p0.GetOptionalNode(p1)?.ReadStringArray();

    public static YamlScalarNode AsScalar(this YamlNode p0) {
        if (p0 is YamlScalarNode node) {
            return node;
        }

        throw p0.CreateException($"Expected a scalar but found {p0.NodeType}.");
    }

    public static YamlSequenceNode AsSequence(this YamlNode p0) {
        if (p0 is YamlSequenceNode node) {
            return node;
        }

        throw p0.CreateException($"Expected a sequence but found {p0.NodeType}.");
    }

    /// <summary>
    /// Only scalars are accepted. GetRequiredNode already filters null-like values, so this null
    /// check matters for nodes read directly.
    /// </summary>
    public static string ReadString(this YamlNode p0) => p0.AsScalar().Value ?? throw p0.CreateException("Expected a string value but found null.");

    public static string GetString(this YamlMappingNode p0, string p1) => p0.GetRequiredNode(p1).ReadString();

    public static string[] ReadStringArray(this YamlNode p0) => p0.ReadArray(x => x.ReadString());

    public static string[] GetStringArray(this YamlMappingNode p0, string p1) => p0.GetRequiredNode(p1).ReadStringArray();

    /// <summary>
    /// The found flag is dropped, so a missing key and a key set to null both give null here.
    /// </summary>
    public static YamlNode? GetOptionalNode(this YamlMappingNode p0, string p1) {
        p0.TryGetNode(p1, out var child);
        return child;
    }

    /// <summary>
    /// Plain style and lowercase text keep the output unquoted and in a form ReadBoolean accepts.
    /// </summary>
    public static YamlScalarNode CreateBooleanScalar(bool p0) => new(p0 ? "true" : "false") {
        Style = ScalarStyle.Plain,
    };

    /// <summary>
    /// The invariant culture keeps the digits free of culture-specific signs or separators,
    /// matching the invariant parse in TryParseInteger.
    /// </summary>
    public static YamlScalarNode CreateInt32Scalar(int p0) => new(p0.ToString(CultureInfo.InvariantCulture)) {
        Style = ScalarStyle.Plain,
    };

    public static YamlScalarNode CreateInt64Scalar(long p0) => new(p0.ToString(CultureInfo.InvariantCulture)) {
        Style = ScalarStyle.Plain,
    };

    /// <summary>
    /// Unlike the other scalar factories, no style is set here, so quoting is left to the emitter.
    /// </summary>
    public static YamlScalarNode CreateEnumScalar<TEnum>(TEnum p0) where TEnum : struct, Enum => new(simlw.webma(p0.ToString()));

    /// <summary>
    /// The Set methods share one rule: a null value removes the key, so writing over an existing
    /// mapping can delete entries, and a non-null value replaces any old one via Put.
    /// </summary>
    public static void SetOptionalEnum<TEnum>(this YamlMappingNode p0, string p1, TEnum? p2) where TEnum : struct, Enum {
        if (p2 is null) {
            p0.RemoveKey(p1);
            return;
        }

        p0.Put(p1, CreateEnumScalar(p2.Value));
    }

    public static void SetEnum<TEnum>(this YamlMappingNode p0, string p1, TEnum p2) where TEnum : struct, Enum => p0.Put(p1, CreateEnumScalar(p2));

    public static void SetNode(this YamlMappingNode p0, string p1, YamlNode? p2) {
        if (p2 is null) {
            p0.RemoveKey(p1);
            return;
        }

        p0.Put(p1, p2);
    }

    public static void SetString(this YamlMappingNode p0, string p1, string? p2) {
        if (p2 is null) {
            p0.RemoveKey(p1);
            return;
        }

        p0.Put(p1, new YamlScalarNode(p2));
    }

    public static void SetBoolean(this YamlMappingNode p0, string p1, bool? p2) {
        if (p2 is null) {
            p0.RemoveKey(p1);
            return;
        }

        p0.Put(p1, CreateBooleanScalar(p2.Value));
    }

    public static void SetInt32(this YamlMappingNode p0, string p1, int? p2) {
        if (p2 is null) {
            p0.RemoveKey(p1);
            return;
        }

        p0.Put(p1, CreateInt32Scalar(p2.Value));
    }

    public static void SetInt64(this YamlMappingNode p0, string p1, long? p2) {
        if (p2 is null) {
            p0.RemoveKey(p1);
            return;
        }

        p0.Put(p1, CreateInt64Scalar(p2.Value));
    }

    public static void SetStringList(this YamlMappingNode p0, string p1, IReadOnlyList<string>? p2) {
        if (p2 is null) {
            p0.RemoveKey(p1);
            return;
        }

        // Each string becomes an unstyled scalar item, kept in list order.
        p0.Put(p1, new YamlSequenceNode(p2.Select(x => (YamlNode)new YamlScalarNode(x))));
    }

    public static void SetList<T>(this YamlMappingNode p0, string p1, IReadOnlyList<T>? p2, Func<T, YamlNode> p3) {
        if (p2 is null) {
            p0.RemoveKey(p1);
            return;
        }

        p0.Put(p1, new YamlSequenceNode(p2.Select(x => p3(x))));
    }

    public static void SetMapping<T>(this YamlMappingNode p0, string p1, T? p2, Func<T, YamlMappingNode> p3) where T : class {
        if (p2 is null) {
            p0.RemoveKey(p1);
            return;
        }

        p0.Put(p1, p3(p2));
    }

    // Returns false if the property doesn't exist. Returns true and null if the property value is null.
    public static bool TryGetNode(this YamlMappingNode p0, string p1, out YamlNode? p2) {
        // Only scalar keys are compared, by ordinal string equality, and the scan stops at the
        // first match, so with duplicate keys the earliest one wins. A null-like value is reported
        // as found, but with a null node.
        foreach (var t in p0.Children) {
            if (t.Key is YamlScalarNode key && key.Value == p1) {
                p2 = t.Value.IsNull() ? null : t.Value;
                return true;
            }
        }

        p2 = null;
        return false;
    }

    /// <summary>
    /// The marks are copied to locals because the YamlException constructor takes them by
    /// reference. They span the offending node, so the error shows where in the file it sits.
    /// </summary>
    private static YamlException CreateException(this YamlNode p0, string p1) {
        var start = p0.Start;
        var end = p0.End;
        return new YamlException(ref start, ref end, p1);
    }

    /// <summary>
    /// The YAML null spellings count only when unquoted, so a quoted "null" stays an ordinary
    /// string. A scalar with no value at all also counts as null.
    /// </summary>
    private static bool IsNull(this YamlNode p0) => p0 is YamlScalarNode { Value: null } or YamlScalarNode { Value: "" or "~" or "null" or "Null" or "NULL", Style: ScalarStyle.Plain };

    /// <summary>
    /// The key is found first and removed after the loop, so the children collection is not changed
    /// while it is being enumerated. Only the first matching key is removed.
    /// </summary>
    private static void RemoveKey(this YamlMappingNode p0, string p1) {
        YamlNode? keyToRemove = null;
        foreach (var t in p0.Children) {
            if (t.Key is YamlScalarNode key && key.Value == p1) {
                keyToRemove = t.Key;
                break;
            }
        }

        if (keyToRemove is not null) {
            p0.Children.Remove(keyToRemove);
        }
    }

    /// <summary>
    /// A missing key and a null-valued key give the same error, positioned at the whole mapping
    /// rather than at a key.
    /// </summary>
    private static YamlNode GetRequiredNode(this YamlMappingNode p0, string p1) {
        if (p0.GetOptionalNode(p1) is not { } t) {
            throw new YamlException(p0.Start, p0.End, $"Required key '{p1}' is missing or null.");
        }

        return t;
    }

    /// <summary>
    /// A 0x prefix selects hex, e.g. "0xFF" gives 255, and 0o selects octal. A bare prefix such as
    /// "0x" falls through to the decimal parse and fails. The decimal branch allows surrounding
    /// whitespace and a leading sign, but the prefixed forms take no sign.
    /// </summary>
    private static bool TryParseInteger(string p0, out long p1) {
        if (p0.StartsWith("0x", StringComparison.Ordinal) && p0.Length > 2) {
            return long.TryParse(p0.AsSpan(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out p1);
        }

        if (p0.StartsWith("0o", StringComparison.Ordinal) && p0.Length > 2) {
            return TryParseOctal(p0.AsSpan(2), out p1);
        }

        return long.TryParse(p0, NumberStyles.Integer, CultureInfo.InvariantCulture, out p1);
    }

    /// <summary>
    /// Each digit shifts the total left by three bits and ORs in its value, e.g. "17" gives 1 and
    /// then 8|7 = 15. Any character outside 0 to 7 fails and resets the result to 0.
    /// </summary>
    private static bool TryParseOctal(ReadOnlySpan<char> p0, out long p1) {
        p1 = 0;
        foreach (var t in p0) {
            if (t is < '0' or > '7') {
                p1 = 0;
                return false;
            }

            p1 = (p1 << 3) | (uint)(t - '0');
        }

        return true;
    }

    /// <summary>
    /// An existing key keeps its node and position and only its value is replaced, returning
    /// straight after so the loop does not go on over the changed collection. Otherwise the pair is
    /// appended at the end of the mapping.
    /// </summary>
    private static void Put(this YamlMappingNode p0, string p1, YamlNode p2) {
        foreach (var t in p0.Children) {
            if (t.Key is YamlScalarNode key && key.Value == p1) {
                p0.Children[t.Key] = p2;
                return;
            }
        }

        p0.Add(p1, p2);
    }
}
