using System.Linq;
using System.Text;

namespace Rebex.SftpServer;

/// <summary>
/// Provides helper methods for manipulation with text.
/// </summary>
public static class TextUtil
{
	/// <summary>
	/// Quotes the value only when it holds a comma or a double quote. Each inner quote is doubled
	/// so the field stays one unit, e.g. a"b becomes "a""b".
	/// </summary>
	private static void AppendCsvValueEscapeIfNecessary(string value, StringBuilder sb)
	{
		bool escape = value.Contains(',') || value.Contains('"');

		if (!escape)
		{
			sb.Append(value);
			return;
		}

		sb.Append('"');

		foreach (char c in value)
		{
			if (c == '"')
				sb.Append('"');

			sb.Append(c);
		}

		sb.Append('"');
	}

	/// <summary>
	/// Converts the specified values to a CSV line.
	/// </summary>
	public static string ToCsv(params string[] columns)
	{
		if (columns.Length == 0)
			return string.Empty;

		// Capacity estimate is the total text length plus two per column, covering each separator
		// and a little escaping.
		var sb = new StringBuilder(columns.Sum(c => c.Length) + columns.Length * 2);

		// add columns
		foreach (string column in columns)
		{
			AppendCsvValueEscapeIfNecessary(column, sb);
			sb.Append(',');
		}

		// Drops the comma appended after the last column.
		sb.Length -= 1;
		return sb.ToString();
	}
}
