/*
 * Collects rendered text as rows of styled cells. Characters go into a pending line, EndLine
 * freezes that line as a committed row and clears it, and GetLines flushes any non-empty pending
 * line before returning a read-only wrapper over the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Rebex.MarkMan
{
	internal class CharBuffer
	{
		private readonly List<CharInfo[]> _lines = new List<CharInfo[]>();
		private readonly List<CharInfo> _currentLine = new List<CharInfo>();




		/// <summary>
		/// Only committed rows are printed, each followed by a newline. The pending line is left
		/// out.
		/// </summary>
		public override string ToString()
		{
			if (_lines.Count == 0)
				return string.Empty;

			var sb = new StringBuilder(_lines.Sum(l => l.Length) + _lines.Count * 2);
			foreach (var line in _lines)
			{
				foreach (var c in line.Select(l => l.Char.UnicodeChar))
					sb.Append(c);
				sb.AppendLine();
			}

			return sb.ToString();
		}




		public int LineLength => _currentLine.Count;
		public void Write(Span<CharInfo> chars)
		{
			foreach (var c in chars)
				_currentLine.Add(c);
		}

		public void WriteSpace()
			=> _currentLine.Add(CharInfo.Space);

		public void WriteSpaces(int count)
		{
			for (int i = 0; i < count; i++)
				WriteSpace();
		}

		public void EndLine()
		{
			_lines.Add(_currentLine.ToArray());
			_currentLine.Clear();
		}

		/// <summary>
		/// Each call commits at least one row. With pending text it ends that line and then adds a
		/// blank row; with none it adds only the blank row.
		/// </summary>
		public void EnsureEmptyLine()
		{
			if (LineLength != 0)
				EndLine();
			EndLine();
		}

		public IReadOnlyList<CharInfo[]> GetLines()
		{
			if (_currentLine.Count > 0)
				EndLine();
			return _lines.AsReadOnly();
		}
	}
}
