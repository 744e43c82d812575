/*
 * Extension that turns a YamlException and its source text into a numbered excerpt: three lines
 * before the error start, two after its end, and a caret line under the end line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using YamlDotNet.Core;

namespace krqyc;

public static class ztmat
{
	public static string vwzyi(this YamlException p0, string p1)
	{
		IList<string> lines = mspjg(p1);
		Mark mark = p0.Start;
		int startLine = Math.Max(mark.Line - 3, 1);
		mark = p0.Start;
		// For a single-line error the carets start at the start column; otherwise they start at
		// column 1.
		var s = ((mark.Line != p0.End.Line) ? 1 : (mark.Column));
		int endLine = Math.Min(p0.End.Line + 2, lines.Count);
		var stringBuilder = new StringBuilder();
		stringBuilder.AppendLine();
		for (int i = startLine; i <= endLine; i++)
		{
			stringBuilder.AppendLine($"{i,4}  {lines[i - 1]}");
			if (i == p0.End.Line)
			{
				// The 6 covers the four-digit number and two spaces. With start column 3 and end
				// column 7 on one line, this gives 8 spaces and 5 carets.
				stringBuilder.AppendLine("".PadLeft(6 + s - 1, ' ') + "".PadLeft(p0.End.Column - s + 1, '^'));
			}
		}
		return stringBuilder.ToString();
	}

	private static IList<string> mspjg(string p0)
	{
		var list = new List<string>();
		using var stringReader = new StringReader(p0);
		while (stringReader.ReadLine() is { } item)
		{
			list.Add(item);
		}
		// StringReader splits on \n, \r\n and \r, so the indexes match the 1-based line numbers in
		// the marks.
		return list.AsReadOnly();
	}
}
