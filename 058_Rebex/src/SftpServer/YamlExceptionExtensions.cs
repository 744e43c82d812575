/*
 * Turns a YamlException into a numbered excerpt of the source text around the failing span, with a
 * caret row under it.
 */
using System.Collections.Generic;
using System.IO;
using YamlDotNet.Core;

namespace SftpServer;

/// <summary>
/// Extensions for YAML exceptions.
/// </summary>
public static class YamlExceptionExtensions
{
    public static string FormatContext(this YamlException ex, string orig)
    {
        static IList<string> SplitLines(string text)
        {
            var lines = new List<string>();
            using var reader = new StringReader(text);
            string? line;
            while ((line = reader.ReadLine()) != null) lines.Add(line);

            return lines.AsReadOnly();
        }

        var lines = SplitLines(orig);
        var builder = new System.Text.StringBuilder();
        builder.AppendLine();

        for (int i = System.Math.Max(ex.Start.Line - 3, 1), rpos = ex.Start.Line != ex.End.Line ? 1 : ex.Start.Column, maxl = System.Math.Min(ex.End.Line + 2, lines.Count); i <= maxl; i++)
        {
            builder.AppendLine($"{i,4}| {lines[i - 1]}");
            if (i==ex.End.Line) builder.AppendLine("".PadLeft(6 + rpos - 1, ' ') + "".PadLeft(ex.End.Column - rpos + 1, '^'));
        }

        return builder.ToString();
    }
}
