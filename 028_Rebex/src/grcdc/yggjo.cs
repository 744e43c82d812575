/*
 * Collects lines in order and keeps a running character total in which each line counts two more
 * than its length, matching a CR LF terminator. The formatting helpers format through xtexa and
 * then add the result the same way.
 */
using System.Collections;
using System.Collections.Generic;

namespace grcdc
{
	internal class yggjo : IEnumerable<string>, IEnumerable
	{
		private int totalLength;
		private List<string> lines = new List<string>();

		public int qwgss { get => totalLength; private set => totalLength = value; }

		public int jyybl => lines.Count;

		public string this[int lineIndex] => lines[lineIndex];

		public void hbbft(string line)
		{
			lines.Add(line);
			// Adding "ABC" raises qwgss by 5.
			qwgss += line.Length + 2;
		}

		public void qnefb(string format, object arg0)
		{
			hbbft(xtexa.pygjj(format, arg0));
		}

		public void wrgqs(string format, object arg0, object arg1)
		{
			hbbft(xtexa.jtszp(format, arg0, arg1));
		}

		public void ajblg(string format, object arg0, object arg1, object arg2)
		{
			hbbft(xtexa.tmsnd(format, arg0, arg1, arg2));
		}

		public void wkuzi(string format, params object[] args)
		{
			hbbft(xtexa.mrkno(format, args));
		}

		public void ewlms()
		{
			lines.Clear();
			// Resetting the total together with the list keeps the two in step.
			qwgss = 0;
		}

		public IEnumerator<string> GetEnumerator()
		{
			return lines.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
