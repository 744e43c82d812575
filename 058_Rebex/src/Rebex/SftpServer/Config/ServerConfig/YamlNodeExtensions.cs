using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using YamlDotNet.Core;
using YamlDotNet.RepresentationModel;

namespace Rebex.SftpServer.Config.ServerConfig;

/// <summary>
/// Reading and writing of the values of a YAML mapping node, by key. An absent key reads as null,
/// and a null value is not written. Written from its caller, ServerConfigurationYamlConverter; no
/// file declared it.
/// </summary>
public static class YamlNodeExtensions
{
	public static bool TryGetValue(this YamlMappingNode yaml, string key, out YamlNode value)
	{
		return yaml.Children.TryGetValue(new YamlScalarNode(key), out value);
	}

	public static YamlNode? GetNode(this YamlMappingNode yaml, string key)
	{
		return yaml.TryGetValue(key, out var value) && !IsNull(value) ? value : null;
	}

	public static YamlMappingNode AsMapping(this YamlNode node)
	{
		return node as YamlMappingNode ?? throw new YamlException(node.Start, node.End, "Expected a mapping.");
	}

	public static string? GetString(this YamlMappingNode yaml, string key)
	{
		var node = yaml.GetNode(key);
		if (node == null)
		{
			return null;
		}
		return (node as YamlScalarNode ?? throw new YamlException(node.Start, node.End, $"Expected a value for '{key}'.")).Value;
	}

	public static string GetRequiredString(this YamlMappingNode yaml, string key)
	{
		return yaml.GetString(key) ?? throw new YamlException(yaml.Start, yaml.End, $"Missing '{key}'.");
	}

	public static bool? GetBool(this YamlMappingNode yaml, string key) => yaml.Get(key, s => bool.Parse(s));

	public static int? GetInt32(this YamlMappingNode yaml, string key) => yaml.Get(key, s => int.Parse(s, CultureInfo.InvariantCulture));

	public static long? GetInt64(this YamlMappingNode yaml, string key) => yaml.Get(key, s => long.Parse(s, CultureInfo.InvariantCulture));

	public static T? GetEnum<T>(this YamlMappingNode yaml, string key) where T : struct, Enum
	{
		var node = yaml.GetNode(key);
		return node == null ? null : ((YamlScalarNode)node).ToEnum<T>();
	}

	public static T ToEnum<T>(this YamlScalarNode node) where T : struct, Enum
	{
		if (Enum.TryParse<T>(node.Value, true, out var value) && Enum.IsDefined(value))
		{
			return value;
		}
		throw new YamlException(node.Start, node.End, $"Unknown value '{node.Value}'.");
	}

	public static T? GetValue<T>(this YamlMappingNode yaml, string key, Func<YamlMappingNode, T> read) where T : class
	{
		var node = yaml.GetNode(key);
		return node == null ? null : read(node.AsMapping());
	}

	public static T[]? GetArray<T>(this YamlMappingNode yaml, string key, Func<YamlNode, T> read)
	{
		var node = yaml.GetNode(key);
		if (node == null)
		{
			return null;
		}
		var sequence = node as YamlSequenceNode ?? throw new YamlException(node.Start, node.End, $"Expected a list for '{key}'.");
		return sequence.Children.Select(read).ToArray();
	}

	public static string[]? GetStringList(this YamlMappingNode yaml, string key)
	{
		return yaml.GetArray(key, x => ((YamlScalarNode)x).Value!);
	}

	public static YamlNode ToYaml(this int value) => new YamlScalarNode(value.ToString(CultureInfo.InvariantCulture));

	public static void AddOptional(this YamlMappingNode yaml, string key, string? value)
	{
		if (value != null)
		{
			yaml.Add(key, value);
		}
	}

	public static void AddOptional(this YamlMappingNode yaml, string key, YamlNode? value)
	{
		if (value != null)
		{
			yaml.Add(key, value);
		}
	}

	public static void Add<T>(this YamlMappingNode yaml, string key, T? value) where T : struct
	{
		if (value != null)
		{
			yaml.Add(key, value is bool b ? (b ? "true" : "false") : Convert.ToString(value.Value, CultureInfo.InvariantCulture)!);
		}
	}

	public static void Add<T>(this YamlMappingNode yaml, string key, T value) where T : struct
	{
		yaml.Add(key, (T?)value);
	}

	public static void Add(this YamlMappingNode yaml, string key, IEnumerable<string>? values)
	{
		if (values != null)
		{
			yaml.Add(key, new YamlSequenceNode(values.Select(x => new YamlScalarNode(x))));
		}
	}

	public static void Add<T>(this YamlMappingNode yaml, string key, T? value, Func<T, YamlNode> write) where T : class
	{
		if (value != null)
		{
			yaml.Add(key, write(value));
		}
	}

	public static void Add<T>(this YamlMappingNode yaml, string key, T[]? values, Func<T, YamlNode> write)
	{
		if (values != null)
		{
			yaml.Add(key, new YamlSequenceNode(values.Select(write)));
		}
	}

	private static T? Get<T>(this YamlMappingNode yaml, string key, Func<string, T> parse) where T : struct
	{
		var text = yaml.GetString(key);
		if (text == null)
		{
			return null;
		}
		try
		{
			return parse(text);
		}
		catch (FormatException)
		{
			var node = yaml.GetNode(key)!;
			throw new YamlException(node.Start, node.End, $"Invalid value '{text}' for '{key}'.");
		}
	}

	private static bool IsNull(YamlNode node)
	{
		return node is YamlScalarNode scalar && scalar.Style == YamlDotNet.Core.ScalarStyle.Plain
			&& (scalar.Value == null || scalar.Value == "" || scalar.Value == "~" || scalar.Value == "null");
	}
}
