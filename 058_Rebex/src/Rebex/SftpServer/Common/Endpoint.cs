using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer.Common;

/// <summary>
/// Endpoint that a client may connect to.
/// </summary>
public class Endpoint : Dictionary<string, string>
{
	/// <summary>
	/// Initializes Endpoint
	/// </summary>
	/// <param name="path">path part of endpoint</param>
	/// <param name="args">arguments of endpoint</param>
	public Endpoint(string path, IEnumerable<KeyValuePair<string, string>> args) : base(
		StringComparer.OrdinalIgnoreCase)
	{
		// The path is held apart from the options, so it never shows up among the dictionary
		// entries.
		endpointPath = path ?? throw new ArgumentNullException(nameof(path));

		// Option names are compared case-insensitively, so "Opt" and "opt" together make Add throw
		// as duplicates.
		foreach (var (key, value) in args)
		{
			// An empty key marks the path part in parsed input, so it cannot also be an option
			// name.
			if (key == EmptyKey)
				throw new ArgumentException("Cannot add an empty key in args.", nameof(args));

			Add(key, value);
		}
	}

	private const string EmptyKey = "";

	/// <summary>
	/// Attempts to parse an endpoint.
	/// Format of endpoint: path;opt1=value1;opt2=value2;...
	/// </summary>
	/// <param name="str">string to parse</param>
	/// <param name="endpoint">resulting endpoint if parsing was successful</param>
	/// <returns>true if string was parsed successfully</returns>
	public static bool TryParse(string str, [NotNullWhen(true)] out Endpoint? endpoint)
	{
		// The first part of the input must be the path, which the parser returns under an empty
		// key.
		if (!OptionStringParser.TryParse(str, out var parts, true, false))
		{
			endpoint = null;
			return false;
		}

		// An empty result, or a first part that has a name, means the path is missing and parsing
		// fails.
		if (parts.Count == 0 || parts[0].Key != EmptyKey)
		{
			endpoint = null;
			return false;
		}

		try
		{
			endpoint = new Endpoint(
				parts[0].Value,
				parts.Skip(1).Select(part => new KeyValuePair<string, string>(part.Key, part.Value)));
		}
		catch (ArgumentException)
		{
			endpoint = null;
			return false;
		}
		return true;
	}


	/// <summary>
	/// The file path (or other address depending on the underlying channel) where the connection resides.
	/// Must be properly escaped (if needed).
	/// </summary>
	public string Path => endpointPath;

	/// <summary>
	/// Gets the string representation of this endpoint.
	/// </summary>
	/// <returns>The string representation.</returns>
	public override string ToString()
	{
		// With no options only the path is written, with no trailing separator.
		if (Count == 0)
			return Quote(Path);

		// Options are written in dictionary order, with quoted values, so TryParse can read them
		// back.
		string args = string.Join(';', this.Select(pair => pair.Key + '=' + Quote(pair.Value)));
		return Quote(Path) + "; " + args;
	}

	/// <summary>
	/// Expands environment variables and headers in the provided string.
	/// Strings starting with "cert:" are returned unchanged.
	/// </summary>
	/// <returns>the expanded string</returns>
	public static string ExpandString(string str)
	{
		// A "cert:" value is never expanded, so a '%' inside it stays unchanged.
		if (str.StartsWith("cert:", StringComparison.OrdinalIgnoreCase))
			return str; // treat the whole potential header file as indivisible token

		// Environment variables are expanded before headers, so a variable's value can itself hold
		// a header.
		str = Environment.ExpandEnvironmentVariables(str);
		return PathUtility.ExpandHeaders(str, null);
	}

	/// <summary>
	/// Creates a copy of this endpoint and expands environment variables in the path
	/// and in parameters from the list provided.
	/// </summary>
	/// <param name="paramarsToExpand">List of parameter keys that should be expanded. Only current keys of the endpoint are expanded.</param>
	/// <returns>Resulting expanded endpoint.</returns>
	public Endpoint Expand(params string[] paramarsToExpand)
	{
		// The copy is built through the constructor, so the original endpoint is left unchanged.
		var r = new Endpoint(ExpandString(Path), this);

		// Requested keys that the endpoint lacks are skipped, not added.
		foreach (string key in paramarsToExpand)
		{
			if (r.ContainsKey(key))
			{
				r[key] = ExpandString(r[key]);
			}
		}

		return r;
	}

	/// <summary>
	/// Only values holding '"' or ';' are quoted. Backslashes are doubled before quotes are
	/// escaped, so the escaping backslashes are not doubled again: a"b becomes "a\"b".
	/// </summary>
	internal static string Quote(string value) => value.Contains('"') || value.Contains(';') ? '"' + value.Replace(@"\", @"\\").Replace("\"", "\\\"") + '"' : value;


	private readonly string endpointPath;
}
