/*
 * Builds a readable excerpt of YAML around a YamlException's position. It shows up to three lines
 * before the error and two after, each prefixed by a four-wide line number, with a row of carets
 * under the error's last line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using YamlDotNet.Core;

namespace pzply;

public static class YamlErrorExtensions
{
	public static string FormatSnippet(this YamlException exception, string yaml)
	{
		IList<string> lines = SplitLines(yaml);
		int firstLine = Math.Max(exception.Start.Line - 3, 1);
		// When the error spans several lines, the carets start at column 1. Otherwise they start
		// at the error's start column.
		int markStart = exception.Start.Line != exception.End.Line ? 1 : exception.Start.Column;
		int lastLine = Math.Min(exception.End.Line + 2, lines.Count);
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.AppendLine();
		for (int i = firstLine; i <= lastLine; i++)
		{
			stringBuilder.AppendLine($"{i,4}{(global::ag.aw(7828))}{lines[i - 1]}");
			if (i == exception.End.Line)
			{
				stringBuilder.AppendLine("".PadLeft(6 + markStart - 1, ' ') + "".PadLeft(exception.End.Column - markStart + 1, '^'));
			}
		}
		return stringBuilder.ToString();
	}

	private static IList<string> SplitLines(string text)
	{
		List<string> list = new List<string>();
		using (StringReader stringReader = new StringReader(text))
		{
			string? item;
			while ((item = stringReader.ReadLine()) != null)
			{
				list.Add(item);
			}
		}
		return list.AsReadOnly();
	}
}
