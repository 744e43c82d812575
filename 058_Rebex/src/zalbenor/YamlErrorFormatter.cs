/*
 * Builds a text excerpt of a YAML document around a YamlException. Lines from three before the
 * error start to two after its end are printed with four-wide 1-based numbers. A caret row under
 * the error's end line marks the columns.
 */
namespace zalbenor;

public static class YamlErrorFormatter
{
    public static string FormatContext(this YamlDotNet.Core.YamlException exception, string yaml)
    {
        System.Collections.Generic.IList<string> lines = SplitLines(yaml);
        int firstLine = (int) System.Math.Max(exception.Start.Line - 3L, 1L);
        // An error spanning several lines is underlined from column 1.
        int markStart = (int)(exception.Start.Line == exception.End.Line ? exception.Start.Column : 1L);
        int lastLine = (int) System.Math.Min(exception.End.Line + 2L, lines.Count);
        System.Text.StringBuilder result = new System.Text.StringBuilder();
        result.AppendLine();
        for (int lineNumber = firstLine; lineNumber <= lastLine; lineNumber++)
        {
            result.AppendLine($"{lineNumber,4}: {lines[lineNumber - 1]}");
            if (lineNumber == exception.End.Line)
            {
                // The six-space base matches the "nnnn: " prefix. For example, start column 5 and
                // end column 8 give 10 spaces and then 4 carets.
                result.AppendLine("".PadLeft(6 + markStart - 1, ' ') + "".PadLeft((int) (exception.End.Column - markStart + 1), '^'));
            }
        }
        return result.ToString();
    }

    /// <summary>
    /// StringReader splits on \n, \r\n or \r, and a trailing newline adds no empty entry.
    /// </summary>
    private static System.Collections.Generic.IList<string> SplitLines(string text)
    {
        System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
        using (var reader = new System.IO.StringReader(text))
        {
            while (true)
            {
                string line = reader.ReadLine();
                if (line == null)
                {
                    break;
                }
                lines.Add(line);
            }
        }
        return lines.AsReadOnly();
    }
}
