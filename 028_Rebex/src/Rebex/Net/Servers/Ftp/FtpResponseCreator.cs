/*
 * Collects the lines of a multi-line FTP reply in order and keeps a running character total that
 * counts two extra characters per line for the CRLF terminator. Each formatting overload funnels
 * into the single-line Add, so Length stays in step with the list, and Clear resets both.
 */
using Rebex.Net.Servers.Ftp;
using System.Collections.Generic;

namespace Rebex.Net.Servers.Ftp
{
	internal class FtpResponseCreator : IEnumerable<string>
	{
		private List<string> lines = new List<string>();

		// Count of characters in responses
		private int _length;
		public int Length
		{
			[System.Diagnostics.DebuggerStepThrough]
			get => _length;
			private set => _length = value;
		}

		public int Count
		{
			[System.Diagnostics.DebuggerStepThrough]
			get => this.lines.Count;
		}

		public string this[int lineIndex]
		{
			[System.Diagnostics.DebuggerStepThrough]
			get => this.lines[lineIndex];
		}

		public void Add(string line)
		{
			this.lines.Add(line);
			// Example: adding "230 OK" (6 characters) raises Length by 8.
			this.Length += line.Length + 2;  // CRLF
		}

		public void Add(string format, object param0)
		{
			this.Add(StringUtility.Format(format, param0));
		}

		public void Add(string format, object param0, object param1)
		{
			this.Add(StringUtility.Format(format, param0, param1));
		}

		public void Add(string format, object param0, object param1, object param2)
		{
			this.Add(StringUtility.Format(format, param0, param1, param2));
		}

		public void Add(string format, params object[] args)
		{
			this.Add(StringUtility.Format(format, args));
		}

		public void Clear()
		{
			this.lines.Clear();
			this.Length = 0;
		}

		public IEnumerator<string> GetEnumerator()
		{
			return this.lines.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}
}
