using System.Collections.Generic;
using System.Collections;

namespace ityul
{
	/// <summary>
	/// Represents output as seen by the client.
	/// When possible, caches individual lines to prevent encoding/concatenation overhead.
	/// </summary>
	internal class xoonf : IEnumerable<string>
	{
		private List<string> lines = new List<string>();
		/// <summary>
		/// Counts bytes as UTF-16 code units plus the line breaks, which matches encoded size only
		/// when every character encodes as one byte.
		/// </summary>
		private int byteCount;

		/// <summary>
		/// Gets the size of the message in bytes.
		/// </summary>
		public int hpoyq
		{
			get { return byteCount; }
			private set { byteCount = value; }
		}

		/// <summary>
		/// Gets the number of lines in the message.
		/// </summary>
		public int rggdt
		{
			get { return lines.Count; }
		}

		/// <summary>
		/// Gets a line at a given index.
		/// </summary>
		public string this[int lineIndex]
		{
			get { return lines[lineIndex]; }
		}

		/// <summary>
		/// Adds a line.
		/// </summary>
		public void ukcso(string format)
		{
			lines.Add(format);
			// Each line adds two bytes for CR+LF. For example, "220 Ready" (9 characters) adds 11.
			hpoyq += format.Length + 2; // CR+LF
		}

		/// <summary>
		/// Adds a line with {0} placeholder in the format string.
		/// </summary>
		public void vhohg(string format, object arg0)
		{
			// Fixed-arity overloads avoid allocating a params array for common one- to
			// three-argument lines.
			ukcso(kgqsw.clswl(format, arg0));
		}

		/// <summary>
		/// Adds a line with {0} and {1} placeholders in the format string.
		/// </summary>
		public void bmjqp(string format, object arg0, object arg1)
		{
			ukcso(kgqsw.ivxxz(format, arg0, arg1));
		}

		/// <summary>
		/// Adds a line with {0}, {1}, and {2} placeholders in the format string.
		/// </summary>
		public void nctfm(string format, object arg0, object arg1, object arg2)
		{
			ukcso(kgqsw.bknir(format, arg0, arg1, arg2));
		}

		/// <summary>
		/// Adds a formatted line.
		/// </summary>
		public void fxcup(string format, params object[] args)
		{
			ukcso(kgqsw.hkaab(format, args));
		}

		/// <summary>
		/// Clears the contents of the message.
		/// </summary>
		public void lmnwb()
		{
			// The byte count must be reset together with the lines, or hpoyq would keep the old
			// total.
			lines.Clear();
			byteCount = 0;
		}

		public IEnumerator<string> GetEnumerator()
		{
			return lines.GetEnumerator();
		}

		System.Collections.IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
